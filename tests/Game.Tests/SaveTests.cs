/*
 * Writes and reads the XML save through GlobalDataKeeper using fresh temp files. It also defines
 * the statics collection, whose tests run one at a time.
 */
using System;
using System.IO;
using Xunit;

/// <summary>Tests that set the game's statics in this process; they run one at a time.</summary>
[CollectionDefinition("statics", DisableParallelization = true)]
public class StaticsCollection { }

[Collection("statics")]
public class SaveTests
{
	/// <summary>
	/// A unique name for every call, so no test reads a save another test wrote.
	/// </summary>
	static string NewFile()
	{
		return Path.Combine(Path.GetTempPath(), "save-" + Guid.NewGuid().ToString("N") + ".xml");
	}

	[Fact]
	public void ASaveIsReadBackByLoad()
	{
		GlobalDataKeeper.fileNameXML = NewFile();
		GlobalDataKeeper.init();
		GlobalDataKeeper.levelStatus[1] = 3;
		GlobalDataKeeper.energyAmount = 17;
		GlobalDataKeeper.achievments[4].currentProgress = 12;
		GlobalDataKeeper.achievments[2].gathered = true;
		GlobalDataKeeper.language = LanguageController.langEnum.Japanese;
		SoundController.SoundSwitch = false;
		SoundController.MusicSwitch = false;
		GlobalDataKeeper.SaveXML();

		// Everything is cleared or flipped before loading, so each assertion below depends on
		// LoadXML restoring it.
		GlobalDataKeeper.levelStatus = null;
		GlobalDataKeeper.energyAmount = 0;
		GlobalDataKeeper.achievments = null;
		GlobalDataKeeper.language = LanguageController.langEnum.None;
		SoundController.SoundSwitch = true;
		GlobalDataKeeper.LoadXML();

		Assert.Equal(3, GlobalDataKeeper.levelStatus[1]);
		// Levels that were never set load as -1.
		Assert.Equal(-1, GlobalDataKeeper.levelStatus[2]);
		Assert.Equal(17, GlobalDataKeeper.energyAmount);
		Assert.Equal(12, GlobalDataKeeper.achievments[4].currentProgress);
		Assert.True(GlobalDataKeeper.achievments[2].gathered);
		Assert.Equal(LanguageController.langEnum.Japanese, GlobalDataKeeper.language);
		Assert.False(SoundController.SoundSwitch);
		Assert.False(SoundController.MusicSwitch);
		Assert.Contains("language=\"Ja\"", File.ReadAllText(GlobalDataKeeper.fileNameXML));
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void AMissingOrCorruptSaveGivesANewGame(bool corrupt)
	{
		GlobalDataKeeper.fileNameXML = NewFile();
		// The cut-off XML still carries energyAmount 5, yet the load gives 0, so no part of a
		// broken file is used.
		if (corrupt) File.WriteAllText(GlobalDataKeeper.fileNameXML, "<Saved energyAmount=\"5\"><levelsStatus>");
		GlobalDataKeeper.energyAmount = 40;
		GlobalDataKeeper.LoadXML();

		Assert.Equal(0, GlobalDataKeeper.energyAmount);
		// A new game has level 0 at 0 and every other level at -1, up to index 52.
		Assert.Equal(0, GlobalDataKeeper.levelStatus[0]);
		Assert.Equal(-1, GlobalDataKeeper.levelStatus[52]);
		// Afterwards the file must load as SavedInfo.
		Assert.NotNull(XMLSaver<SavedInfo>.Load(GlobalDataKeeper.fileNameXML));
	}
}

using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// The main menu scene (57) run in this process as the host runs it, on a save written in the
/// game's own format; for tests that place or read the game's state directly ([Collection("statics")]).
/// </summary>
public static class MenuScene
{
	/// <summary>
	/// A new data folder with a save of a started game: the levels' energy from the first level on
	/// (the rest closed), the energy gathered and the collection items found.
	/// </summary>
	public static string Save(int energy, int[] levels, params int[] items)
	{
		string folder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		GlobalDataKeeper.fileNameXML = Path.Combine(folder, "SaveMeFull.xml");
		GlobalDataKeeper.language = LanguageController.langEnum.None;
		GlobalDataKeeper.isStarted = true;
		SoundController.SoundSwitch = true;
		GlobalDataKeeper.init();
		GlobalDataKeeper.energyAmount = energy;
		levels.CopyTo(GlobalDataKeeper.levelStatus, 0);
		foreach (int i in items) GlobalDataKeeper.collectionElementOpened[i] = true;
		GlobalDataKeeper.SaveXML();
		return folder;
	}

	/// <summary>Starts the game at the menu scene on the folder's save, as a first launch.</summary>
	public static void Start(string folder)
	{
		Fresh.Run(folder);
		Player.Load(57);
		ScenePlay.Frames(10);
	}

	/// <summary>A first start of the menu scene with a new data folder, as the host boots it.</summary>
	public static void Boot(SystemLanguage language = SystemLanguage.English)
	{
		string data = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(data);
		Fresh.Run(data);
		Player.Language = language;
		Player.Load(57);
		Player.Frame();
	}
}

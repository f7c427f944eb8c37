using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Finishing a level through the host, typed as a player would: the save, the win panel and its buttons.</summary>
public class WinPanelTests
{
	/// <summary>The plain level played through: to the floor as Solid, then up to the finish as Aero.</summary>
	static readonly string[] playThrough = { "wait 300", "key Q", "wait 700", "screen" };

	static int Stars(HostRun.Screen screen) { return screen.Gui.Count(l => l.StartsWith("gui texture \"t_starOn\"")); }

	[Fact]
	public void ReachingTheFinishWritesTheLevelIntoTheSaveAndOpensTheWinPanel()
	{
		HostRun host = new HostRun();
		host.Run("--scene 1", playThrough.Concat(new[] { "quit" }).ToArray());
		SavedInfo save = XMLSaver<SavedInfo>.Load(host.SaveFile);
		Assert.Equal(new[] { 3, 0, -1 }, save.levelStatus.Take(3));
		Assert.True(save.inTime[0]);
		Assert.Equal(4, save.enegyAmount);
		Assert.True(save.collectionsElementOpened[(int)GlobalGameEnum.collectionElement.RubberDuck]);
		Assert.True(save.isCollectionGathered[0]);
		Assert.Equal(3, save.achievments[4].currentProgress);
		Assert.Equal(1, save.achievments[15].currentProgress);
		// 5000 less 14 seconds, 3 energies and the item (6722), doubled in time, and 550.
		Assert.Contains("gui button \"Score: 13994\" 256 350 512 50 768", host.Screens[0].Gui);
		Assert.Contains(host.Screens[0].Gui, l => l.StartsWith("gui texture \"t_win\""));
		Assert.DoesNotContain("[error]", host.Errors);
	}

	/// <summary>
	/// Replay, next and menu (at 306, 596 and 452 on a floor's level; a bonus level has no next and
	/// its two buttons sit at 376 and 522), and the scene a click loads, then the one after 300 frames.
	/// </summary>
	[Theory]
	[InlineData(1, "370 148", 1, 1)]
	[InlineData(1, "660 148", 2, 2)]
	[InlineData(1, "516 148", 59, 57)]
	[InlineData(12, "660 148", 59, 57)]
	[InlineData(48, "660 148", 56, 56)]
	[InlineData(49, "440 148", 49, 49)]
	[InlineData(49, "586 148", 59, 57)]
	public void TheWinPanelShowsStarsScoreAndTimeAndItsButtonsLead(int level, string button, int scene, int then)
	{
		HostRun host = new HostRun();
		host.Run("--scene " + level, playThrough.Concat(new[] { "click " + button, "wait 2", "screen", "wait 300", "screen", "quit" }).ToArray());
		var screens = host.Screens;
		Assert.Equal(4, Stars(screens[0]));
		Assert.Contains(screens[0].Gui, l => l.StartsWith("gui button \"Score: "));
		Assert.Contains(screens[0].Gui, l => l.StartsWith("gui button \"Time: 0" + (level <= 48 ? "4" : "3") + "."));
		Assert.Equal(level <= 48, screens[0].Gui.Any(l => l.EndsWith(" textfield")));
		Assert.Equal(scene, screens[1].Scene);
		Assert.DoesNotContain(screens[1].Gui, l => l.StartsWith("gui texture \"t_win\""));
		Assert.Equal(then, screens[2].Scene);
		Assert.DoesNotContain("New game", screens[2].Texts);
		Assert.DoesNotContain("[error]", host.Errors);
	}

	[Fact]
	public void TheTimeStarStaysDarkWhenTheClockRanOutWithTheItemTaken()
	{
		HostRun host = new HostRun();
		host.Run("--scene 1", "wait 11000", "key Q", "wait 700", "screen", "quit");
		Assert.Equal(3, Stars(host.Screens[0]));
		Assert.Contains("gui texture \"t_starOff\" 592 225 150 151 ", host.Screens[0].Gui);
		Assert.Contains(host.Screens[0].Gui, l => l.StartsWith("gui button \"Time: 00.00\""));
		SavedInfo save = XMLSaver<SavedInfo>.Load(host.SaveFile);
		Assert.False(save.inTime[0]);
		Assert.Equal(3, save.enegyAmount);
		Assert.DoesNotContain("[error]", host.Errors);
	}
}

/// <summary>
/// FinishPoint's rules and the lose panel, in this process: a level of the host's scene started on a
/// new save, its state placed, and the hero put into the finish (or killed as a killer kills it).
/// </summary>
[Collection("statics")]
public class FinishPointTests
{
	static SelectTypeOfHero Hud { get { return Camera.main.GetComponent<SelectTypeOfHero>(); } }
	static int Score { get { return Camera.main.GetComponent<Scores>().totalScore; } }
	static Achievment[] Achievements { get { return GlobalDataKeeper.achievments; } }

	/// <summary>Level n on a new save, run until the hero is out of the portal.</summary>
	static void Start(int level)
	{
		ScenePlay.Start(level, Directory.CreateTempSubdirectory("finish-tests").FullName);
		while (Hero.isDeath) Player.Frame();
	}

	/// <summary>
	/// The hero put into the finish with so many energies gathered and so much time left, then
	/// frames until the finish opens the win panel; returns the score of the frame before.
	/// </summary>
	static int Finish(int energy, float time)
	{
		FinishPoint.energyCollected = energy;
		Hud.levelTime = time;
		SelectTypeOfHero.hero.transform.position = GameObject.Find("FinishPoint").transform.position;
		int score = Score;
		for (int i = 0; i < 100 && !Camera.main.GetComponent<WinWindow>().enabled; i++)
		{
			score = Score;
			Player.Frame();
		}
		Assert.True(Camera.main.GetComponent<WinWindow>().win);
		Assert.Empty(Player.Errors);
		return score;
	}

	[Fact]
	public void ThreeEnergiesWithTimeLeftMarkTheLevelInTimeOnceAndDoubleTheScoreBefore550()
	{
		Start(13);
		GlobalDataKeeper.levelStatus[12] = 3;
		int score = Finish(3, 100f);
		Assert.True(GlobalDataKeeper.inTime[12]);
		Assert.Equal(1, Achievements[16].currentProgress);
		Assert.Equal(1, GlobalDataKeeper.energyAmount);
		Assert.Equal(score * 2 + 550, Score);

		Start(13);
		GlobalDataKeeper.levelStatus[12] = 3;
		GlobalDataKeeper.inTime[12] = true;
		score = Finish(3, 100f);
		Assert.Equal(0, Achievements[16].currentProgress);
		Assert.Equal(0, GlobalDataKeeper.energyAmount);
		Assert.Equal(score * 2 + 550, Score);

		Start(13);
		GlobalDataKeeper.levelStatus[12] = 3;
		score = Finish(3, 0f);
		Assert.False(GlobalDataKeeper.inTime[12]);
		Assert.Equal(score + 550, Score);

		Start(13);
		GlobalDataKeeper.levelStatus[12] = 2;
		score = Finish(2, 100f);
		Assert.False(GlobalDataKeeper.inTime[12]);
		Assert.Equal(score, Score);
	}

	[Fact]
	public void OnlyEnergyAboveTheBestCountsAndTheFloorsLastLevelsRaiseTheirAchievements()
	{
		Start(12);
		for (int i = 0; i < 11; i++) GlobalDataKeeper.levelStatus[i] = 3;
		GlobalDataKeeper.levelStatus[11] = 1;
		Finish(3, 0f);
		Assert.Equal(2, GlobalDataKeeper.energyAmount);
		Assert.Equal(3, GlobalDataKeeper.levelStatus[11]);
		Assert.Equal(new[] { 2, 2, 2, 2 }, Achievements.Skip(4).Take(4).Select(a => a.currentProgress));
		Assert.True(Achievements[0].gathered);
		Assert.True(Achievements[1].gathered);

		Start(12);
		GlobalDataKeeper.levelStatus[11] = 3;
		Finish(2, 0f);
		Assert.Equal(0, GlobalDataKeeper.energyAmount);
		Assert.Equal(3, GlobalDataKeeper.levelStatus[11]);
		Assert.False(Achievements[0].gathered);

		foreach (int level in new[] { 24, 48 })
		{
			Start(level);
			GlobalDataKeeper.levelStatus[level - 1] = 0;
			Finish(1, 0f);
			Assert.True(Achievements[level == 24 ? 2 : 3].gathered);
			Assert.False(Achievements[1].gathered);
		}
	}

	[Fact]
	public void TheNextLevelOpensUnlessItIsOpenOrThereIsNoneTheSaveIsWrittenAndTheGamePauses()
	{
		Start(5);
		GlobalDataKeeper.levelStatus[4] = 0;
		Finish(1, 0f);
		Assert.Equal(new[] { 1, 0, -1 }, XMLSaver<SavedInfo>.Load(GlobalDataKeeper.fileNameXML).levelStatus.Skip(4).Take(3));
		Assert.Equal(4, GlobalDataKeeper.lastLevel);
		Assert.False(Hud.enabled);
		ScenePlay.Frames(1);
		Assert.True(Pause.IsPaused);
		Assert.True(GameObject.Find("win").GetComponent<AudioSource>().isPlaying);
		Assert.False(GameObject.Find("mainGame").GetComponent<AudioSource>().isPlaying);

		Start(5);
		GlobalDataKeeper.levelStatus[5] = 2;
		Finish(1, 0f);
		Assert.Equal(2, GlobalDataKeeper.levelStatus[5]);

		Start(53);
		Finish(1, 0f);
		Assert.Equal(1, GlobalDataKeeper.levelStatus[52]);
	}

	/// <summary>The hero killed as a killer kills it; the lose panel after the next frames.</summary>
	static void Die()
	{
		do Player.Frame(); while (Hero.isDeath);
		SelectTypeOfHero.hero.GetComponent<Hero>().Death();
		ScenePlay.Frames(2);
		Assert.Contains(Player.Drawn, d => d.Kind == "texture" && d.Text == "t_loose");
		Assert.DoesNotContain(Player.Drawn, d => d.Text == "t_win");
		Assert.True(Pause.IsPaused);
		Assert.True(GameObject.Find("loose").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void AfterADeathTheLosePanelShowsAndItsButtonsReplaySkipAndLeave()
	{
		Start(1);
		Die();
		ScenePlay.Click(370, 230);
		Assert.Equal(1, Application.loadedLevel);
		ScenePlay.Frames(2);
		Assert.False(Pause.IsPaused);
		Assert.DoesNotContain(Player.Drawn, d => d.Text == "t_loose");

		Die();
		ScenePlay.Click(660, 230);
		Assert.Equal(2, Application.loadedLevel);

		Die();
		ScenePlay.Click(516, 230);
		Assert.Equal(59, Application.loadedLevel);
		Assert.Empty(Player.Errors);
	}
}

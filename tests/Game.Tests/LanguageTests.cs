/*
 * Checks how the game picks, shows and keeps its language in two ways. Some tests boot the menu
 * scene in this process through MenuScene.Boot and read statics such as
 * LanguageController.language and CommonInterface.font directly. The others start the host as its
 * own process through HostRun and read back the screens it printed. The "statics" collection keeps
 * the in-process tests from running in parallel over the shared statics, which Fresh.Run puts back
 * before each of them.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The language: the first start by the system language, the flags window (window 4), the save.</summary>
[Collection("statics")]
public class LanguageTests
{
	/// <summary>
	/// The keys of Player.VisibleTexts(), turned into an array so that Assert.Contains can look for
	/// one menu text.
	/// </summary>
	static string[] MenuTexts { get { return Player.VisibleTexts().Select(t => t.Key).ToArray(); } }

	/// <summary>
	/// Each row gives a system language, the language the game should pick for it, the font
	/// family's prefix and the New game text. Ukrainian gets the Russian table, and Thai falls back
	/// to English.
	/// </summary>
	[Theory]
	[InlineData(SystemLanguage.French, LanguageController.langEnum.French, "VOGUB", "Nouvelle partie")]
	[InlineData(SystemLanguage.Ukrainian, LanguageController.langEnum.Russian, "RUS", "Новая игра")]
	[InlineData(SystemLanguage.Thai, LanguageController.langEnum.English, "VOGUB", "New game")]
	public void AFirstStartTakesTheSystemLanguage(SystemLanguage system, LanguageController.langEnum language, string font, string newGame)
	{
		MenuScene.Boot(system);
		Assert.Equal(language, LanguageController.language);
		// Slots 0 and 3 both follow the language, so a switch has to change more than one font.
		Assert.StartsWith(font + "_40", CommonInterface.font[0].name);
		Assert.StartsWith(font + "_1536", CommonInterface.font[3].name);
		Assert.Contains(newGame, MenuTexts);
	}

	[Fact]
	public void AFlagSwitchesTheLanguageEverywhereAndSavesIt()
	{
		MenuScene.Boot();
		// The click at 180 78 opens the flags window, as the next assert checks, and 513 358 is
		// the Japanese flag.
		ScenePlay.Click(180, 78);
		Assert.Equal((int)MenuController.Windows.LanguageSelect, MenuController.currentWindow);
		ScenePlay.Click(513, 358);

		Assert.Equal(LanguageController.langEnum.Japanese, LanguageController.language);
		Assert.Equal((int)MenuController.Windows.MainMenu, MenuController.currentWindow);
		Assert.StartsWith("JAP_40", CommonInterface.font[0].name);
		// Assert.Same checks that a text already built in window 2 now holds the very font object
		// in slot 0, so the switch reaches existing texts and not only new ones.
		Assert.Same(CommonInterface.font[0], MenuController._windows[2].texts[0]._textObj.GetComponent<TextMesh>().font);
		Assert.Contains("新しいゲーム", MenuTexts);
		Assert.Equal("オプション", MenuController._windows[2].texts[0]._textObj.GetComponent<TextMesh>().text);
		Assert.Contains("language=\"Ja\"", File.ReadAllText(GlobalDataKeeper.fileNameXML));

		// Opening the flags window again and leaving it by 887 600 returns to the main menu, and
		// Japanese is kept.
		ScenePlay.Click(180, 78);
		ScenePlay.Click(887, 600);
		Assert.Equal((int)MenuController.Windows.MainMenu, MenuController.currentWindow);
		Assert.Contains("新しいゲーム", MenuTexts);
	}

	[Fact]
	public void TheChosenLanguageIsThereAfterARestart()
	{
		// Both runs share one data folder. The first picks the flag at 370 485, which is French.
		// The second passes --language German, yet it shows French, so the saved choice wins over
		// the option.
		HostRun host = new HostRun();
		host.Run("--scene 57", "wait 5", "click 180 78", "click 370 485", "quit");
		host.Run("--scene 57 --language German", "wait 5", "screen", "quit");
		Assert.Contains("Nouvelle partie", host.Screens[0].Texts);
		Assert.DoesNotContain("[error]", host.Errors);
	}

	[Fact]
	public void FrenchAndGermanTextsSayWhatTheEnglishOnesSay()
	{
		int[] firstFloor = { 3, 2, 1, 3, 3, 2, 1, 3, 2, 3, 1, 2, 0 };
		// Each host gets its own save with 10 energy. From level select, 492 74 opens achievements
		// and 511 538 opens the shop offer.
		HostRun french = new HostRun(MenuScene.Save(10, firstFloor));
		french.Run("--scene 57 --language French", "wait 10", "click 509 153", "wait 30", "click 492 74", "wait 5", "screen", "quit");
		Assert.Contains("Terminez le quatrieme etage", french.Screens[0].Texts);
		HostRun german = new HostRun(MenuScene.Save(10, firstFloor));
		german.Run("--scene 57 --language German", "wait 10", "click 509 153", "wait 30", "click 511 538", "wait 5", "screen", "quit");
		// The "\\n" is a backslash and an n, which is how the host prints a line break inside a
		// text.
		Assert.Contains("Sie haben nicht genug\\nMagie Energieklumpen.\\nWillst du kaufen?", german.Screens[0].Texts);
		Assert.DoesNotContain("[error]", french.Errors + german.Errors);
	}

	[Fact]
	public void EveryFlagReachesItsTable()
	{
		string[] flags = { "227 485", "370 485", "513 485", "655 486", "798 486", "227 358", "370 358", "513 358", "655 358", "798 358" };
		string[] newGame = { "Nuova partita", "Nouvelle partie", "Neues Spiel", "Nieuwe game", "새 게임", "New game", "Новая игра", "新しいゲーム", "Nueva partida", "新游戏" };
		HostRun host = new HostRun();
		// The command list is wait 5, then three commands for each flag (open the window, click
		// the flag, screen), then quit. This gives one screen per flag, in the same order as
		// newGame.
		host.Run("--scene 57", new[] { "wait 5" }.Concat(flags.SelectMany(f => new[] { "click 180 78", "click " + f, "screen" })).Concat(new[] { "quit" }).ToArray());
		Assert.Equal(newGame, host.Screens.Select(s => s.Texts.First()).ToArray());
		Assert.DoesNotContain("[error]", host.Errors);
	}
}

/*
 * Drives the splash, loading, comic and nag scenes in two ways. One is this process through
 * ScenePlay and Player, with the static flags those scenes read set before the load. The other is
 * a separate host that takes typed commands and returns screen dumps. Each in-process test starts
 * on its own empty folder from NewFolder, so no earlier save carries over.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The preloaders (0, 55, 59), the intro and ending comics (54, 56) and the nag screen (58).</summary>
[Collection("statics")]
public class ComicTests
{
	/// <summary>
	/// A GUID formatted without dashes gives every call a folder name no other test shares.
	/// </summary>
	static string NewFolder() { return Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N")); }

	/// <summary>
	/// True when any object in the loaded scene has an enabled renderer whose material has the
	/// given material's name; the match is by name only.
	/// </summary>
	static bool Shown(Material material)
	{
		return Player.Scene().Any(g => g.GetComponent<Renderer>() != null && g.GetComponent<Renderer>().enabled
			&& g.GetComponent<Renderer>().material != null && g.GetComponent<Renderer>().material.name == material.name);
	}

	[Fact]
	public void TheFirstLaunchShowsTheTwoSplashesInTurnThenTheMenu()
	{
		// isFirstLaunch set before scene 0 starts selects the two-splash path.
		GlobalDataKeeper.isFirstLaunch = true;
		ScenePlay.Start(0, NewFolder());
		// The first PreloaderAnimated found supplies the materials: art[3] shows first, art[2]
		// after 100 frames, and 80 frames later the menu is loaded.
		Material[] art = Player.Scene().Select(g => g.GetComponent<PreloaderAnimated>()).First(p => p != null).materials;
		Assert.True(Shown(art[3]));
		Assert.False(Shown(art[2]));
		ScenePlay.Frames(100);
		Assert.True(Shown(art[2]));
		Assert.False(Shown(art[3]));
		ScenePlay.Frames(80);
		Assert.Equal(57, Application.loadedLevel);
	}

	/// <summary>A later load shows "Loading" and goes to the menu, or to the level a flag asks for.</summary>
	[Theory]
	[InlineData(0, "")]
	[InlineData(59, "levelLoading")]
	[InlineData(0, "fromMenu")]
	[InlineData(59, "lastPage")]
	public void ALaterLoadGoesWhereTheFlagsSay(int scene, string flag)
	{
		// From the menu, loadingLevel is 5 and at most one flag is set. A flagged load reaches
		// level 5 within three frames with every flag cleared. Scene 0 with no flag shows
		// "Loading..." and is at 57 after 150 more frames.
		ScenePlay.Start(57, NewFolder());
		MenuController.loadingLevel = 5;
		LevelSelect.levelLoading = flag == "levelLoading";
		MainMenu.fromMenu = flag == "fromMenu";
		WinComics.lastPage = flag == "lastPage";
		Player.Load(scene);
		ScenePlay.Frames(3);
		if (flag != "")
		{
			Assert.Equal(5, Application.loadedLevel);
			Assert.False(LevelSelect.levelLoading || MainMenu.fromMenu || WinComics.lastPage);
			return;
		}
		Assert.Contains(Player.VisibleTexts(), t => t.Key == "Loading...");
		ScenePlay.Frames(150);
		Assert.Equal(57, Application.loadedLevel);
	}

	[Fact]
	public void TheIntroComicShowsNineTranslatedPagesByClicksThenGoesBackToTheMenu()
	{
		HostRun host = new HostRun();
		// 300 frames to boot and one click into the comic, then nine rounds of click, 12 frames
		// and a dump, then 200 frames: eleven screens in all, the first nine in scene 54.
		string[] commands = new[] { "wait 300", "click 509 270", "wait 3", "screen" }
			.Concat(Enumerable.Repeat(new[] { "click 512 400", "wait 12", "screen" }, 9).SelectMany(c => c))
			.Concat(new[] { "wait 200", "screen", "quit" }).ToArray();
		host.Run("--language French", commands);
		var s = host.Screens;
		// Each page shows one caption besides "Ignorer"; nine pages give only eight distinct
		// captions, so one caption shows twice.
		string[] captions = s.Take(9).Select(p => p.Texts.Single(t => t != "Ignorer")).ToArray();
		Assert.All(s.Take(9), p => Assert.Equal(54, p.Scene));
		Assert.Equal("Dans une tres, tres lointaine tour magique...", captions[0]);
		Assert.Equal("Et c'est la que l'aventure commenca !", captions[8]);
		Assert.Equal(8, captions.Distinct().Count());
		// The ninth click leaves the comic: screen 9 is the French loading text in scene 59, and
		// screen 10 is the menu.
		Assert.Equal(59, s[9].Scene);
		Assert.Contains("Chargement...", s[9].Texts);
		Assert.Equal(57, s[10].Scene);
		Assert.DoesNotContain("[error]", host.Errors);
	}

	[Fact]
	public void TheEndingComicTurnsByTouchOrTimeThenLoadsLevelOne()
	{
		ScenePlay.Start(57, NewFolder());
		Application.LoadLevel(56);
		ScenePlay.Frames(2);
		Assert.Contains(Player.VisibleTexts(), t => t.Key == "Far, far away in a magic tower...");
		// A touch in its Ended phase turns one page; the touches are then cleared so the next
		// frame sees none.
		Player.SetTouches(new Touch(new Vector2(500f, 400f), TouchPhase.Ended));
		ScenePlay.Frames(1);
		Player.SetTouches();
		Assert.Contains(Player.VisibleTexts(), t => t.Key.StartsWith("A powerful magician"));
		// Without input a page turns every 152 frames; seven more such periods end on level 1.
		ScenePlay.Frames(152);
		Assert.Contains(Player.VisibleTexts(), t => t.Key == "When he created a friend!");
		ScenePlay.Frames(152 * 7);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void TheEndingComicStartedOnItsOwnTurnsAPageOnATypedTouch()
	{
		HostRun host = new HostRun();
		// The typed touch command must turn the page just as the in-process touch does.
		host.Run("--scene 56", "wait 5", "screen", "touch 500 400", "screen", "quit");
		Assert.Contains("Far, far away in a magic tower...", host.Screens[0].Texts);
		Assert.Contains(host.Screens[1].Texts, t => t.StartsWith("A powerful magician"));
		Assert.DoesNotContain("[error]", host.Errors);
	}

	[Fact]
	public void TheNagPagesSlideAndFollowASwipeWhileATapKeepsThem()
	{
		ScenePlay.Start(58, NewFolder());
		BaseWindow pages = NagController.nagWindow._innerWindow[0];
		// A tap alone leaves the pages at x 0.
		ScenePlay.Click(660, 500);
		Assert.Equal(0f, pages.Position.x);
		// A 300-pixel leftward drag moves to page 1 within 20 frames, resting at its clue point;
		// 100 frames later the pages slide on to page 2 by themselves.
		Player.Drag(800, 500, 500, 500);
		ScenePlay.Frames(20);
		Assert.Equal(1, Nag.currentPage);
		Assert.Equal(pages.cluePoints[1].x, pages.Position.x, 2);
		ScenePlay.Frames(100);
		Assert.Equal(2, Nag.currentPage);
		Assert.Equal(pages.cluePoints[2].x, pages.Position.x, 2);
	}

	[Fact]
	public void TheNagLeftInASlideBackAndOpenedAgainSlidesForwardFromItsFirstPage()
	{
		ScenePlay.Start(58, NewFolder());
		// After 445 frames the pages are sliding backward; leaving and reopening through NagClick
		// must restart forward from the first page, reaching page 1 and clue point 1 after 95
		// frames.
		ScenePlay.Frames(445);
		Assert.True(NagController.move && !NagController.forward);
		ScenePlay.Click(90, 76);
		ScenePlay.Frames(3);
		((MainMenu)MenuController._windows[0]).NagClick();
		ScenePlay.Frames(95);
		BaseWindow pages = NagController.nagWindow._innerWindow[0];
		Assert.Equal(1, Nag.currentPage);
		Assert.Equal(1, pages.oneElementScroll.curPos);
		Assert.Equal(pages.cluePoints[1].x, pages.Position.x, 2);
	}

	[Fact]
	public void EscapeOnTheTurnedThirdPageLeavesTheLaterPagesUpright()
	{
		ScenePlay.Start(57, NewFolder());
		ScenePlay.Click(509, 270);
		ScenePlay.Frames(20);
		Comics comic = Player.Scene().Select(g => g.GetComponent<Comics>()).First(c => c != null);
		// The page object is the one whose renderer's main texture is among the comic's pages.
		Func<GameObject> page = () => Player.Scene().First(g => g.renderer != null && comic.pages.Contains(g.renderer.material.mainTexture));
		for (int i = 0; i < 2; i++) { ScenePlay.Click(512, 400); ScenePlay.Frames(12); }
		// The rotation after two turns is taken as upright; after the third turn, Escape, and one
		// more turn, the next page must show that same rotation.
		Vector3 upright = page().transform.rotation.eulerAngles;
		ScenePlay.Click(512, 400);
		ScenePlay.Frames(12);
		ScenePlay.Key(KeyCode.Escape);
		ScenePlay.Click(512, 400);
		ScenePlay.Frames(12);
		Assert.Contains(Player.VisibleTexts(), t => t.Key == "One day, a little goofing off...");
		Assert.Equal(upright, page().transform.rotation.eulerAngles);
	}

	[Fact]
	public void TheNagScreenStartsOnItsOwnAndBuyFullOrBackWork()
	{
		HostRun host = new HostRun();
		host.Run("--scene 58", "wait 2", "screen", "click 312 76", "click 90 76", "wait 3", "screen", "quit");
		Assert.Contains("Buy full", host.Screens[0].Texts);
		// Back holds one collider, which Lock would take away.
		var objects = host.Screens[0].Lines.Where(l => l.StartsWith("object "));
		// No object line repeats in the first dump.
		Assert.Equal(objects.Distinct(), objects);
		Assert.Contains("[log] More Games", host.Output);
		// The click at 312, 76 logs "More Games", and the one at 90, 76 returns to the menu.
		Assert.Equal(57, host.Screens[1].Scene);
		Assert.DoesNotContain("[error]", host.Errors);
	}
}

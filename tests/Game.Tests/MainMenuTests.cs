/*
 * Tests the main menu's buttons and dialogs, mostly through the host: a save is written with
 * MenuScene.Save, clicks are typed, and the printed screens are read back. The "wait 300" opening
 * each host run lets the menu finish appearing before the first click. One test runs scene 57 in
 * this process instead and places GlobalDataKeeper's statics directly before clicking.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The main menu's New game, Continue, Credits and exit dialog, clicked as a player would.</summary>
[Collection("statics")]
public class MainMenuTests
{
	/// <summary>A host whose save holds a started game with levels 1 to 14 open: the second floor is the furthest.</summary>
	static HostRun WithProgress()
	{
		// The energy amount is 0, and each of the 14 levels holds 3 marks.
		return new HostRun(MenuScene.Save(0, Enumerable.Repeat(3, 14).ToArray()));
	}

	[Fact]
	public void NewGameWithProgressAsksFirstThenRunsTheIntroBackToTheFirstFloor()
	{
		HostRun host = WithProgress();
		// New game (509 270) asks first. 640 297 answers no and returns to the menu. 390 297
		// answers yes and runs intro scene 54. 850 730 skips the intro, which ends on the first
		// floor, showing level 1 but not level 13.
		host.Run("", "wait 300", "click 509 270", "wait 2", "screen", "click 640 297", "wait 2", "screen",
			"click 509 270", "wait 2", "click 390 297", "wait 3", "screen", "click 850 730", "wait 200", "screen", "quit");
		var s = host.Screens;
		Assert.Contains(s[0].Texts, t => t.StartsWith("Are you sure you want to"));
		Assert.Equal(57, s[1].Scene);
		Assert.Contains("Continue", s[1].Texts);
		Assert.DoesNotContain("Cancel", s[1].Texts);
		Assert.Equal(54, s[2].Scene);
		Assert.Equal(57, s[3].Scene);
		Assert.Contains("Achievements", s[3].Texts);
		Assert.Contains("1", s[3].Texts);
		Assert.DoesNotContain("13", s[3].Texts);
		Assert.DoesNotContain("[error]", host.Errors);
	}

	/// <summary>New game without progress starts at once and, whatever floor a level left the menu on, comes back on the first, the second named as the next.</summary>
	[Fact]
	public void NewGameWithoutProgressStartsAtOnceAndComesBackOnTheFirstFloor()
	{
		// The new HostRun here serves only to make a fresh data folder. isStarted false means
		// there is no progress, so the click starts at once. lastLevel 30 checks that a far floor
		// left behind is ignored.
		ScenePlay.Start(57, new HostRun().Data);
		GlobalDataKeeper.isStarted = false;
		GlobalDataKeeper.lastLevel = 30;
		ScenePlay.Click(509, 270);
		// loadedLevel reads 0 right after the click and 54 three frames later.
		Assert.Equal(0, Application.loadedLevel);
		ScenePlay.Frames(3);
		Assert.Equal(54, Application.loadedLevel);
		ScenePlay.Click(850, 730);
		ScenePlay.Frames(200);
		Assert.Equal(57, Application.loadedLevel);
		Assert.Equal(1, MenuController.currentWindow);
		Assert.Equal(0, ((LevelSelect)MenuController._windows[1]).curPoint);
		Assert.NotNull(ScenePlay.At("Library"));
	}

	[Fact]
	public void ContinueOpensTheFurthestFloorAndIsLockedWithoutProgress()
	{
		HostRun host = WithProgress();
		// Continue opens the furthest floor, so levels 13 and 14 are listed.
		host.Run("", "wait 300", "click 509 153", "wait 30", "screen", "quit");
		Assert.Contains("13", host.Screens[0].Texts);
		Assert.Contains("14", host.Screens[0].Texts);

		host = new HostRun();
		// With no save, Continue is locked. The second screen is still the main menu, with no
		// Achievements text.
		host.Run("", "wait 300", "screen", "click 509 153", "wait 30", "screen", "quit");
		Assert.DoesNotContain("object \"image(Clone)\" 357 109 304 88", host.Screens[0].Lines);
		Assert.Contains("Continue", host.Screens[1].Texts);
		Assert.DoesNotContain("Achievements", host.Screens[1].Texts);
	}

	[Fact]
	public void CreditsShowTheirTextsAndBackOrEscapeReturns()
	{
		HostRun host = new HostRun();
		// 99 78 opens credits. 90 76 or Escape returns to the main menu, and no credits texts are
		// left behind.
		host.Run("", "wait 300", "click 99 78", "wait 2", "screen", "click 90 76", "wait 2", "screen",
			"click 99 78", "wait 2", "key Escape", "wait 2", "screen", "quit");
		var s = host.Screens;
		Assert.Contains("Credits", s[0].Texts);
		Assert.Contains("Northwind Games:", s[0].Texts);
		Assert.DoesNotContain("New game", s[0].Texts);
		foreach (HostRun.Screen menu in s.Skip(1))
		{
			Assert.Contains("New game", menu.Texts);
			Assert.DoesNotContain("Credits", menu.Texts);
			Assert.DoesNotContain("Ok", menu.Texts);
		}
	}

	[Fact]
	public void EscapeAsksToQuitNoReturnsYesEndsTheProgram()
	{
		HostRun host = new HostRun();
		// Escape asks to quit. 640 297 answers no, and 390 297 answers yes. The commands hold no
		// "quit", so the last "screen" never prints and the output's final "quit" comes from the
		// yes button.
		host.Run("", "wait 300", "key Escape", "wait 2", "screen", "click 640 297", "wait 2", "screen",
			"key Escape", "wait 2", "click 390 297", "wait 2", "screen");
		var s = host.Screens;
		Assert.Contains(s[0].Texts, t => t.StartsWith("Do you really want"));
		Assert.Contains("New game", s[1].Texts);
		Assert.DoesNotContain(s[1].Texts, t => t.StartsWith("Do you really want"));
		Assert.Equal(2, s.Count);
		Assert.EndsWith("quit", host.Output.Trim());
	}
}

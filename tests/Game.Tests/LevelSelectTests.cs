/*
 * Drives the level select window in two ways: in this process through MenuScene.Start with a
 * written save, or in the host through typed commands. Each test writes a save with
 * MenuScene.Save, with a chosen energy amount and per-level energy marks. A test then opens level
 * select with Continue (509 153) and waits for the scrolling to finish. It checks open floors,
 * visible texts, window fields, scene numbers and the save file. The 30-frame waits after a floor
 * click give the scroll time to reach its stop.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Level select (window 1): floors, levels, the windows it opens, the shop offer.</summary>
[Collection("statics")]
public class LevelSelectTests
{
	/// <summary>The first floor played through (26 energy) and the first level of the second open.</summary>
	static readonly int[] firstFloor = { 3, 2, 1, 3, 3, 2, 1, 3, 2, 3, 1, 2, 0 };

	[Fact]
	public void FloorsOpenByEnergyAndShowTheirNamesLevelsAndEnergyMarks()
	{
		// With 40 energy, the first two floors are open, and Continue lands on the second one
		// (Library), whose inner window is index 1.
		MenuScene.Start(MenuScene.Save(40, firstFloor));
		ScenePlay.Click(509, 153);
		LevelSelect select = (LevelSelect)MenuController._windows[1];
		LevelSelectStage stage = (LevelSelectStage)select._innerWindow[1];
		Assert.Equal(new[] { true, true, false, false }, select.stageStatus);
		Assert.True(stage.stageOpened);
		Assert.NotNull(ScenePlay.At("Library"));
		Assert.NotNull(ScenePlay.At("0/48"));
		Assert.NotNull(ScenePlay.At("40/70"));
		// Level 13, the last one in the save, is listed. Level 15 is not.
		Assert.NotNull(ScenePlay.At("13"));
		Assert.Null(ScenePlay.At("15"));

		// The click at 186 235 scrolls to the first floor. Its "26/48" is the firstFloor marks
		// summed: 3+2+1+3+3+2+1+3+2+3+1+2+0 = 26.
		ScenePlay.Click(186, 235);
		ScenePlay.Frames(30);
		Assert.NotNull(ScenePlay.At("Storeroom"));
		Assert.NotNull(ScenePlay.At("26/48"));
		Assert.Null(ScenePlay.At("40/70"));
		// The index is [level, mark]. Level 0 has 3 marks, so mark 2 is lit. Level 2 has 1, so
		// only mark 0 is lit and mark 1 stays dark.
		Assert.True(stage.energyCollectedOnLevel[0, 2].planeObj.renderer.enabled);
		Assert.True(stage.energyCollectedOnLevel[2, 0].planeObj.renderer.enabled);
		Assert.False(stage.energyCollectedOnLevel[2, 1].planeObj.renderer.enabled);
		// The click at 981 280 scrolls the floor's levels, so the row holding level 7 moves up.
		float row = ScenePlay.At("7").Value.y;
		ScenePlay.Click(981, 280);
		Assert.True(ScenePlay.At("7").Value.y > row);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void AClickedFloorScrollsToItsOwnStopAndBackWithoutDrift()
	{
		MenuScene.Start(MenuScene.Save(40, firstFloor));
		ScenePlay.Click(509, 153);
		LevelSelect select = (LevelSelect)MenuController._windows[1];
		// Going to the third floor and then back to the second, the position has to match
		// cluePoints to 4 decimals. This shows that repeated scrolls leave no leftover offset.
		ScenePlay.Click(186, 740);
		ScenePlay.Frames(30);
		Assert.NotNull(ScenePlay.At("Children's room"));
		Assert.Equal(select.cluePoints[3].y, select.Position.y, 4);
		ScenePlay.Click(186, 250);
		ScenePlay.Frames(30);
		ScenePlay.Click(186, 200);
		ScenePlay.Frames(30);
		Assert.NotNull(ScenePlay.At("Library"));
		Assert.Equal(select.cluePoints[1].y, select.Position.y, 4);
	}

	[Fact]
	public void ALockedLevelIgnoresAClickAndAnOpenOneLoadsThroughTheLoadingScene()
	{
		// A 1 is added for level 14, so level 14 opens. The click at 851 538 is on a locked level,
		// and the scene stays 57 with 14 shown. The click at 681 538 then leads through scene 59
		// to scene 14, a frame at a time.
		HostRun host = new HostRun(MenuScene.Save(40, firstFloor.Concat(new[] { 1 }).ToArray()));
		host.Run("--scene 57", "wait 10", "click 509 153", "wait 30", "click 851 538", "wait 5", "screen",
			"click 681 538", "screen", "wait 1", "screen", "wait 1", "screen", "quit");
		var screens = host.Screens;
		Assert.Equal(57, screens[0].Scene);
		Assert.Contains("14", screens[0].Texts);
		Assert.Equal(new[] { 57, 59, 14 }, screens.Skip(1).Select(s => s.Scene));
		Assert.DoesNotContain("[error]", host.Errors);
	}

	[Fact]
	public void ATypedDragScrollsAFloorsLevels()
	{
		// The drag from y 300 to 450 brings level 10 into view. It was not visible after the first
		// floor was scrolled to.
		HostRun host = new HostRun(MenuScene.Save(10, firstFloor));
		host.Run("--scene 57", "wait 10", "click 509 153", "wait 30", "click 186 235", "wait 30", "screen",
			"drag 700 300 700 450", "wait 30", "screen", "quit");
		Assert.DoesNotContain("10", host.Screens[0].Texts);
		Assert.Contains("10", host.Screens[1].Texts);
		Assert.DoesNotContain("[error]", host.Errors);
	}

	[Fact]
	public void AchievementsAndCollectionsOpenAndBackReturnsOnTheFurthestFloor()
	{
		// Storeroom is on screen before achievements (492 74) opens. Back (90 76) returns on
		// Library, the furthest floor, not on the floor that was showing. Escape does the same
		// from collections (850 74).
		HostRun host = new HostRun(MenuScene.Save(40, firstFloor));
		host.Run("--scene 57", "wait 10", "click 509 153", "wait 30", "click 186 235", "wait 30", "screen",
			"click 492 74", "wait 5", "screen", "click 90 76", "wait 5", "screen",
			"click 850 74", "wait 5", "screen", "key Escape", "wait 5", "screen", "quit");
		var screens = host.Screens;
		Assert.Contains("Storeroom", screens[0].Texts);
		Assert.Contains("Achievements", screens[1].Texts);
		Assert.Contains("On the way home", screens[1].Texts);
		Assert.Contains("Library", screens[2].Texts);
		Assert.Contains("Collections", screens[3].Texts);
		Assert.DoesNotContain("Library", screens[3].Texts);
		Assert.Contains("Library", screens[4].Texts);
		Assert.DoesNotContain("[error]", host.Errors);
	}

	[Fact]
	public void AClosedFloorsLevelOffersTheShopWhoseBuyButtonOnlySaves()
	{
		// With 10 energy, the level at 511 538 sits on a closed floor, so it offers the shop (390
		// 297). There, 543 161 only logs BUY. The save still holds 10 energy afterwards, and
		// Escape from the shop lands back on scene 57.
		HostRun host = new HostRun(MenuScene.Save(10, firstFloor));
		host.Run("--scene 57", "wait 10", "click 509 153", "wait 30", "click 511 538", "wait 5", "screen",
			"click 390 297", "wait 5", "screen", "click 543 161", "wait 5", "click 90 76", "wait 5", "screen",
			"click 511 538", "wait 5", "click 390 297", "wait 5", "key Escape", "wait 5", "screen", "quit");
		var screens = host.Screens;
		Assert.Contains("You do not have enough magic clusters.\\n Want to buy?", screens[0].Texts);
		Assert.Contains("Shop", screens[1].Texts);
		Assert.Contains("Purchase a tank with magic energy clots", screens[1].Texts);
		Assert.Contains("[log] BUY", host.Output);
		Assert.Contains("Library", screens[2].Texts);
		Assert.Contains("Library", screens[3].Texts);
		Assert.DoesNotContain("Shop", screens[3].Texts);
		Assert.Equal(57, screens[3].Scene);
		Assert.Equal(10, XMLSaver<SavedInfo>.Load(host.SaveFile).enegyAmount);
		Assert.DoesNotContain("[error]", host.Errors);
	}

	[Fact]
	public void DraggingTheShopTurnsToTheOtherPacksNamesAndDescriptions()
	{
		// A 400-pixel drag left turns to the beaker pack at (559, 570). Dragging back shows the
		// tank pack again, and the beaker text is gone.
		MenuScene.Start(MenuScene.Save(10, firstFloor));
		ScenePlay.Click(509, 153);
		ScenePlay.Click(511, 538);
		ScenePlay.Click(390, 297);
		Player.Drag(700, 400, 300, 400);
		ScenePlay.Frames(30);
		Assert.Equal(new Vector2(559, 570), ScenePlay.At("Purchase a beaker with magic energy clots"));
		Player.Drag(300, 400, 700, 400);
		ScenePlay.Frames(30);
		Assert.NotNull(ScenePlay.At("Purchase a tank with magic energy clots"));
		Assert.Null(ScenePlay.At("Purchase a beaker with magic energy clots"));
		Assert.Empty(Player.Errors);
	}
}

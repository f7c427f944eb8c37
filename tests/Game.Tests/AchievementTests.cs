/*
 * Checks achievements and collections against saves built by MenuScene.Save. Some tests run the
 * game as a separate host process and read back its save file and screen dumps. Others start the
 * menu scene in this process and read or set GlobalDataKeeper's static state directly, and the
 * "statics" collection keeps xunit from running them in parallel with other classes that share
 * that state. The achQue array holds the display order, and the tests check that a newly gathered
 * achievement moves to its front.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Achievements and collections: progress, the popup, the two windows, bonus levels.</summary>
[Collection("statics")]
public class AchievementTests
{
	/// <summary>The slippers' set (items 3, 4, 5), which stands for the first bonus level, and one bottle (0).</summary>
	static string SlippersFound() { return MenuScene.Save(10, new[] { 3, 3, 3, 1 }, 3, 4, 5, 0); }

	[Fact]
	public void ACompleteSetRaisesItsAchievementWhichShowsAndIsSavedOnQuit()
	{
		// The host starts at scene 57 with the slippers' set found, dumps one screen after ten
		// frames and quits, and the save is read back only after that quit.
		HostRun host = new HostRun(SlippersFound());
		host.Run("--scene 57", "wait 10", "screen", "quit");
		Assert.Contains("gui label \"Highly prized trinket\" 436 65 300 100 lab", host.Screens[0].Gui);
		SavedInfo saved = XMLSaver<SavedInfo>.Load(host.SaveFile);
		Assert.True(saved.achievments[9].gathered);
		Assert.False(saved.achievments[10].gathered);
		// Gathered achievement 9 moves to the head of achQue, and 0 and 1 follow in their old
		// order.
		Assert.Equal(new[] { 9, 0, 1 }, saved.achQue.Take(3));
		Assert.DoesNotContain("[error]", host.Errors);
	}

	[Fact]
	public void ProgressAddsUpToTheGoalMovesTheAchievementFirstAndThenStops()
	{
		MenuScene.Start(MenuScene.Save(0, new[] { 0 }));
		// Ten toward achievement 4 does not gather it, so achQue keeps 0 in front.
		GlobalDataKeeper.RiseAchievmentProgress(4, 10);
		Assert.Equal(10, GlobalDataKeeper.achievments[4].currentProgress);
		Assert.False(GlobalDataKeeper.achievments[4].gathered);
		Assert.Equal(0, GlobalDataKeeper.achQue[0]);

		// 10 + 25 makes 35 and gathers it; the further 5 is not counted, so progress stays 35, and
		// 4 moves to the front while 0 to 3 each shift one place back.
		GlobalDataKeeper.RiseAchievmentProgress(4, 25);
		GlobalDataKeeper.RiseAchievmentProgress(4, 5);
		Assert.True(GlobalDataKeeper.achievments[4].gathered);
		Assert.Equal(35, GlobalDataKeeper.achievments[4].currentProgress);
		Assert.Equal(new[] { 4, 0, 1, 2, 3, 5, 6 }, GlobalDataKeeper.achQue.Take(7));
	}

	[Fact]
	public void ComingBackWithTheFourFloorsInTimeRaisesTheLastAchievement()
	{
		MenuScene.Start(MenuScene.Save(0, new[] { 0 }));
		// Marking 15 to 18 gathered and setting lastLevel to 5 makes loading scene 57 take the
		// return path; two frames later window 1 is open and 19 is gathered and first in achQue.
		for (int i = 15; i <= 18; i++) GlobalDataKeeper.achievments[i].gathered = true;
		GlobalDataKeeper.lastLevel = 5;
		Player.Load(57);
		ScenePlay.Frames(2);
		Assert.Equal(1, MenuController.currentWindow);
		Assert.True(GlobalDataKeeper.achievments[19].gathered);
		Assert.Equal(19, GlobalDataKeeper.achQue[0]);
	}

	[Fact]
	public void ThePopupFadesInTheNameWithItsSoundHoldsAndFadesOut()
	{
		MenuScene.Start(MenuScene.Save(0, new[] { 0 }));
		// A goal of one is met at once, so the popup and the sound on the object named ach start
		// in the same call.
		GlobalDataKeeper.RiseAchievmentProgress(0, 1);
		Assert.True(GameObject.Find("ach").GetComponent<AudioSource>().isPlaying);
		// Alpha timeline by frame count: partly faded in at 10, higher at 30, full by 90, fading
		// again at 140, and nothing drawn at 160.
		ScenePlay.Frames(10);
		Assert.Contains(Player.Drawn, d => d.Kind == "label" && d.Text == "On the way home");
		Assert.Contains(Player.Drawn, d => d.Kind == "label" && d.Text == "Achievements");
		float fading = GUI.color.a;
		ScenePlay.Frames(20);
		Assert.True(GUI.color.a > fading);
		ScenePlay.Frames(60);
		Assert.True(GUI.color.a >= 1f);
		ScenePlay.Frames(50);
		Assert.True(GUI.color.a < 1f);
		Assert.NotEmpty(Player.Drawn);
		ScenePlay.Frames(20);
		Assert.Empty(Player.Drawn);
	}

	[Fact]
	public void TheAchievementsWindowLightsGatheredOnesFirstScrollsAndGoesBack()
	{
		string folder = MenuScene.Save(10, new[] { 0 });
		// The gathered flag and a queue with 9 first are changed after Save returns, and SaveXML
		// runs before MenuScene.Start loads the folder.
		GlobalDataKeeper.achievments[9].gathered = true;
		GlobalDataKeeper.achQue = new[] { 9 }.Concat(Enumerable.Range(0, 20).Where(i => i != 9)).ToArray();
		GlobalDataKeeper.SaveXML();
		MenuScene.Start(folder);
		ScenePlay.Click(509, 153);
		ScenePlay.Click(492, 74);
		// Window 6 holds one row per achievement, 20 in all: row 9, gathered, is Normal and row 0
		// is Lock; the gathered one is drawn with the larger y.
		BaseButton[] rows = MenuController._windows[6]._innerWindow[0].buttons;
		Assert.Equal(20, rows.Length);
		Assert.Equal(CommonInterface.ButtonState.Normal, rows[9]._state);
		Assert.Equal(CommonInterface.ButtonState.Lock, rows[0]._state);
		Assert.True(ScenePlay.At("Highly prized trinket").Value.y > ScenePlay.At("On the way home").Value.y);

		float y = ScenePlay.At("On the way home").Value.y;
		// Each of the three inputs (a click, a drag down the right-hand column, a drag inside the
		// list) must raise the first row's label from where the previous input left it.
		ScenePlay.Click(865, 214);
		Assert.True(ScenePlay.At("On the way home").Value.y > y);
		y = ScenePlay.At("On the way home").Value.y;
		Player.Drag(865, 510, 865, 400);
		Assert.True(ScenePlay.At("On the way home").Value.y > y);
		y = ScenePlay.At("On the way home").Value.y;
		Player.Drag(500, 250, 500, 400);
		Assert.True(ScenePlay.At("On the way home").Value.y > y);

		ScenePlay.Key(KeyCode.Escape);
		Assert.Equal(1, MenuController.currentWindow);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TheCollectionsWindowLightsFoundItemsAndACompleteSetLoadsItsBonusLevel()
	{
		// Items 6, 7, 8 and 0 are marked found, so exactly those four of the first fifteen buttons
		// are Normal.
		MenuScene.Start(MenuScene.Save(10, new[] { 3, 3, 3, 1 }, 6, 7, 8, 0));
		ScenePlay.Click(509, 153);
		ScenePlay.Click(850, 74);
		BaseButton[] items = MenuController._windows[5]._innerWindow[0].buttons;
		Assert.Equal(new[] { 0, 6, 7, 8 }, Enumerable.Range(0, 15).Where(i => items[i]._state == CommonInterface.ButtonState.Normal));
		Assert.NotNull(ScenePlay.At("3"));
		Assert.Null(ScenePlay.At("1"));

		// Back to window 1, then into the collections again, and a click on a set: one frame later
		// scene 59 is loaded, and one more frame loads 51.
		ScenePlay.Click(90, 76);
		Assert.Equal(1, MenuController.currentWindow);
		ScenePlay.Click(850, 74);
		ScenePlay.Click(795, 122);
		ScenePlay.Frames(1);
		Assert.Equal(59, Application.loadedLevel);
		ScenePlay.Frames(1);
		Assert.Equal(51, Application.loadedLevel);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void ComingBackFromABonusLevelReopensCollectionsAtItsSet()
	{
		MenuScene.Start(SlippersFound());
		// With lastLevel 51, loading the menu opens window 5 with its list scrolled so that its y
		// equals clue point 3.
		GlobalDataKeeper.lastLevel = 51;
		Player.Load(57);
		ScenePlay.Frames(2);
		Assert.Equal(5, MenuController.currentWindow);
		Assert.NotNull(ScenePlay.At("Collections"));
		BaseWindow list = MenuController._windows[5]._innerWindow[0];
		Assert.Equal(list.cluePoints[3].y, list.Position.y);
		Assert.Empty(Player.Errors);
	}
}

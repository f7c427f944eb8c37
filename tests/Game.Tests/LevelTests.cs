/*
 * Plays levels in this process. Start resets the statics through Fresh.Run, loads a level and runs
 * frames. Key, Click and Until feed input a frame at a time and then run frames. Run checks after
 * each batch that no script logged an error. Keep records the score and the clock inside an Until
 * condition, so that a test can compare gains against the frame before an event. PauseMenuTests at
 * the end uses only separate host processes.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Playing a level through the host's level scene, in this process: the level is built as --scene N
/// builds it (no menu ran first), then driven with keys, clicks and touches, frame by frame.
/// </summary>
[Collection("statics")]
public partial class LevelTests
{
	const float floorRest = -5.65f; // the floor's top (-5.9) plus half the hero

	/// <summary>
	/// errors is the count of Player.Errors to skip when checking. Start sets it to 0. score and
	/// time are filled by Keep.
	/// </summary>
	int errors, score;
	float time;

	/// <summary>Starts level n with a new data folder, as a new run does, and runs the frames; no script may throw.</summary>
	void Start(int level, int frames)
	{
		// Each test gets its own temp folder, so no save written by an earlier test is loaded.
		Fresh.Run(Directory.CreateTempSubdirectory("level-tests").FullName);
		errors = 0;
		Player.Load(level);
		Run(frames);
	}

	void Run(int frames)
	{
		for (int i = 0; i < frames; i++) Player.Frame();
		// Only errors past the first errors entries fail the test.
		Assert.Empty(Player.Errors.Skip(errors));
	}

	void Key(KeyCode key)
	{
		Player.KeyDown(key);
		Run(1);
	}

	/// <summary>A click at screen pixel x, y from the bottom left.</summary>
	void Click(float x, float y)
	{
		// The press and the release land in separate frames, so a script that checks the button in
		// Update sees both.
		Player.MouseMove(x, y);
		Player.MouseDown(0);
		Run(1);
		Player.MouseUp(0);
		Run(1);
	}

	/// <summary>Runs frames until the condition holds after one (at most ten seconds).</summary>
	void Until(System.Func<bool> condition)
	{
		for (int i = 0; i < 500; i++)
		{
			Run(1);
			if (condition()) return;
		}
		Assert.Fail("the level never got there");
	}

	/// <summary>Keeps the score and the clock of this frame, for the next; false.</summary>
	bool Keep()
	{
		// Inside Until(() => event || Keep()), Keep runs only while the event is false, because ||
		// stops early. score and time therefore hold the frame just before the event. For example,
		// with an energy pickup, Score then equals score + 444.
		score = Score;
		time = Hud.levelTime;
		return false;
	}

	static Transform Hero { get { return SelectTypeOfHero.hero.transform; } }
	static SelectTypeOfHero Hud { get { return Camera.main.GetComponent<SelectTypeOfHero>(); } }
	static int Score { get { return Camera.main.GetComponent<Scores>().totalScore; } }
	/// <summary>
	/// Single throws unless exactly one clickable belongs to the hero.
	/// </summary>
	static Rect HeroOnScreen() { return Player.Clickables().Single(c => c.Key == SelectTypeOfHero.hero).Value; }

	[Fact]
	public void TheHeroComesOutOfThePortalAndTheCameraFollowsIt()
	{
		// After 10 frames the hero is still at z 200 and isDeath is true. After 30 more frames it
		// is out at z 26, the start point is gone and the camera follows it.
		Start(1, 10);
		Assert.Equal("hero", SelectTypeOfHero.hero.name);
		Assert.Equal(GlobalGameEnum.heroEnum.Solid, global::Hero.type);
		Assert.Equal(200f, Hero.position.z);
		Assert.True(global::Hero.isDeath);

		Run(30);
		Assert.Null(GameObject.Find("StartPoint"));
		Assert.Equal(26f, Hero.position.z);
		Assert.False(global::Hero.isDeath);
		Assert.Same(Hero, SmoothFollow2D.target);
		Assert.True(Hero.position.y < -0.1f);
		Assert.Equal(Hero.position.y, Camera.main.transform.position.y, 1);
		Assert.True(Hud.levelTime < 190.45f);
		Assert.Equal(5000, Score);
	}

	[Fact]
	public void FormsTurnGravityAndTheHeroRestsOnTheFloor()
	{
		Start(1, 300);
		// The hero is checked again 10 frames later to prove it rests there rather than passing
		// through.
		Assert.Equal(floorRest, Hero.position.y, 2);
		Run(10);
		Assert.Equal(floorRest, Hero.position.y, 2);

		// Q switches to Aero, which turns gravity upward. E switches back to Solid and lands it
		// with the solidLanding sound. The on-screen click at 926 381 switches to Liquid.
		Key(KeyCode.Q);
		Run(40);
		Assert.Equal(GlobalGameEnum.heroEnum.Aero, global::Hero.type);
		Assert.True(Physics.gravity.y > 0f);
		Assert.True(Hero.position.y > floorRest + 0.5f);

		Key(KeyCode.E);
		Assert.Equal(GlobalGameEnum.heroEnum.Solid, global::Hero.type);
		Until(() => Hero.position.y < floorRest + 0.01f);
		Assert.True(Physics.gravity.y < 0f);
		Assert.True(GameObject.Find("solidLanding").GetComponent<AudioSource>().isPlaying);

		Click(926, 381);
		Assert.Equal(GlobalGameEnum.heroEnum.Liquid, global::Hero.type);
		Run(50);
		Assert.Equal(floorRest, Hero.position.y, 2);
	}

	[Fact]
	public void PickupsAddEnergyScoreAndTimeAndTheItemRaisesItsAchievement()
	{
		Start(1, 0);
		Until(() => FinishPoint.energyCollected == 1 || Keep());
		Assert.Equal(score + 444, Score);
		Run(20);
		// The bonus is 15 seconds. The clock then ran 21 frames (the event's frame plus 20). At
		// ten seconds per 500 frames that is 21 × 0.02 = 0.42 s.
		Assert.Equal(time + 15f - 0.42f, Hud.levelTime, 1);

		Run(300);
		Key(KeyCode.Q);
		// Q takes the hero up to the rubber duck. That item adds 600 points and 60 seconds, and it
		// sets achievement index 8, which is drawn as style "ach9".
		Until(() => FinishPoint.collectionElementCollected != null || Keep());
		Assert.Equal("RubberDuck", FinishPoint.collectionElementCollected);
		Assert.Equal(score + 600, Score);
		Assert.True(GlobalDataKeeper.achievments[8].gathered);
		Run(20);
		Assert.Equal(time + 60f - 0.42f, Hud.levelTime, 1);
		Assert.Contains(Player.Drawn, d => d.Style == "ach9");
	}

	[Fact]
	public void ASecondBonusWhileTheFirstIsAddedAddsBothAndTheClockTurnsWhiteAgain()
	{
		Start(1, 300);
		Keep();
		Hud.AddTime(15);
		Run(15);
		Hud.AddTime(15);
		Run(25);
		// The two 15-second bonuses overlap. Both are added, and 40 frames at 0.02 s each take 0.8
		// s off the clock.
		Assert.Equal(time + 30f - 0.8f, Hud.levelTime, 1);
		Color clock = Hud.mySkin.GetStyle("time_768").normal.textColor;
		Assert.Equal(new Vector3(1f, 1f, 1f), Rgb(clock));
	}

	[Fact]
	public void TheFormKeysWaitWhileTheTutorialLocksTheButtons()
	{
		// Level 3 holds a tutorial that locks the buttons. Q pressed meanwhile leaves the form
		// Solid.
		Start(3, 0);
		Until(() => Hud.buttonsLocked);
		Key(KeyCode.Q);
		Assert.Equal(GlobalGameEnum.heroEnum.Solid, global::Hero.type);
	}

	[Fact]
	public void FearAndCuriosityStopTheHeroForTheirClipAndItGoesOn()
	{
		// The fear trigger freezes the hero. y is unchanged after 40 frames, and 20 frames later
		// the hero is free and falling.
		Start(1, 30);
		Until(() => global::Hero.isDeath);
		Assert.True(SelectTypeOfHero.hero.animation.IsPlaying("solid_fear_fly"));
		float y = Hero.position.y;
		Run(40);
		Assert.Equal(y, Hero.position.y);
		Run(20);
		Assert.False(global::Hero.isDeath);
		Assert.True(Hero.position.y < y);
		Key(KeyCode.W); // the new form's hero, made in the trigger, starts before it meets it
		Assert.True(SelectTypeOfHero.hero.animation.IsPlaying("liquid_fear_fly"));

		Run(300);
		Key(KeyCode.Q);
		// Switching to Aero later reaches the curiosity trigger. Its collider is removed, and the
		// hero rises.
		Until(() => SelectTypeOfHero.hero.animation.IsPlaying("aero_curiosity_fly"));
		Assert.Null(GameObject.Find("curiosityCollider"));
		y = Hero.position.y;
		Run(60);
		Assert.True(Hero.position.y > y);
	}

	[Fact]
	public void TheMinimizeButtonZoomsOutAndBack()
	{
		Start(1, 300);
		Rect normal = HeroOnScreen();
		// The click at 68 75 zooms out to z 13.7 and freezes the hero. After 100 more frames the
		// camera is back at z 21 and the hero's rect is exactly as before.
		Click(68, 75);
		Run(25);
		Assert.Equal(13.7f, Camera.main.transform.position.z, 3);
		Assert.True(global::Hero.isDeath);
		Rect zoomed = HeroOnScreen();
		Assert.Equal(normal.width * 5f / 12.3f, zoomed.width, 1); // the level's plane 12.3 in front of the camera, not 5
		Assert.True(zoomed.y > normal.y + 50f); // the hero on the floor, below the middle, comes nearer it
		Run(100);
		Assert.Equal(21f, Camera.main.transform.position.z, 3);
		Assert.False(global::Hero.isDeath);
		Assert.False(Hud.minimizing);
		Assert.Equal(normal.ToString(), HeroOnScreen().ToString());
	}

	[Fact]
	public void ATwoFingerTouchZoomsOutAndATapZoomsBack()
	{
		Start(1, 300);
		// Two touches that begin together zoom out, and a single touch zooms back.
		Player.SetTouches(new Touch(new Vector2(100, 100), TouchPhase.Began), new Touch(new Vector2(300, 100), TouchPhase.Began));
		Run(25);
		Assert.Equal(13.7f, Camera.main.transform.position.z, 3);
		Player.SetTouches(new Touch(new Vector2(100, 100), TouchPhase.Began));
		Run(25);
		Assert.Equal(21f, Camera.main.transform.position.z, 3);
		Assert.False(global::Hero.isDeath);
	}

	[Fact]
	public void OnAWideScreenTheZoomOutTakesTheDepthItsRatioGives()
	{
		// This test does not use Start, because ScreenSize has to be set before the level loads.
		// At 1280x720 the ratio is 0.5625, so z = 14.95 + 0.0375 × 18.5 = 15.64375.
		Fresh.Run(Directory.CreateTempSubdirectory("level-tests").FullName);
		Player.ScreenSize(1280, 720);
		errors = 0;
		Player.Load(1);
		Run(300);
		Player.SetTouches(new Touch(new Vector2(100, 100), TouchPhase.Began), new Touch(new Vector2(300, 100), TouchPhase.Began));
		Run(25);
		Assert.Equal(14.95f + (0.6f - 0.5625f) * 18.5f, Camera.main.transform.position.z, 3);
	}

	[Theory]
	[InlineData(5, 0, 6)]
	[InlineData(12, 35, 13)]
	[InlineData(12, 34, 59)]
	public void SkipGoesToTheNextLevelUnlessTheNextFloorIsClosed(int level, int energy, int next)
	{
		// From the pause menu (Escape), 433 344 skips the level. Level 5 goes to 6. Level 12 goes
		// to 13 with 35 energy, but to scene 59 with 34. The skipped level's saved energy stays 0.
		Start(level, 50);
		GlobalDataKeeper.energyAmount = energy;
		Key(KeyCode.Escape);
		Click(433, 344);
		Assert.Equal(next, Application.loadedLevel);
		Assert.Equal(0, XMLSaver<SavedInfo>.Load(GlobalDataKeeper.fileNameXML).levelStatus[level]);
		Assert.False(Pause.IsPaused);
	}

	[Fact]
	public void DeathLeavesTheDeathPrefabForTheCamera()
	{
		Start(1, 40);
		Vector3 at = Hero.position;
		// Death is called directly. One frame later the hero is destroyed, the death prefab stands
		// where the hero was, the camera follows it, and the minimize button draws as inactive.
		SelectTypeOfHero.hero.GetComponent<global::Hero>().Death();
		Run(1);
		Assert.True(SelectTypeOfHero.hero == null);
		GameObject death = GameObject.Find("SolidDeath(Clone)");
		Assert.Equal(at, death.transform.position);
		Assert.Same(death.transform, SmoothFollow2D.target);
		Assert.Contains(Player.Drawn, d => d.Style == "minimize_inactive");
	}
}

/// <summary>The pause menu, typed into the host as a player would.</summary>
public class PauseMenuTests
{
	/// <summary>
	/// The clock's gui line ends with its rect and the time_768 style. Its text is the part between
	/// the first two quotes. The class has no statics collection because it only drives separate
	/// host processes.
	/// </summary>
	static string Seconds(HostRun.Screen screen)
	{
		string line = screen.Gui.First(l => l.EndsWith(" 93 100 256 64 time_768"));
		return line.Split('"')[1];
	}

	[Fact]
	public void EscapePausesAndTheMenusButtonsResumeSwitchAndReplay()
	{
		HostRun host = new HostRun();
		// In the pause menu, 433 184 and 591 184 turn sound and music off, and the clock does not
		// move while paused. 433 501 resumes. After 973 718, the click at 591 501 replays level 1
		// from a new start, whose clock reads "10".
		host.Run("--scene 1", "wait 30", "key Escape", "wait 50", "screen", "click 433 184", "click 591 184", "wait 1", "screen",
			"click 433 501", "wait 60", "screen", "click 973 718", "click 591 501", "wait 5", "screen", "quit");
		var screens = host.Screens;
		Assert.Contains(screens[0].Gui, l => l.StartsWith("gui button \"Pause\""));
		Assert.Contains(screens[1].Gui, l => l.EndsWith(" sound_Off"));
		Assert.Contains(screens[1].Gui, l => l.EndsWith(" music_Off"));
		Assert.Equal(Seconds(screens[0]), Seconds(screens[1]));
		Assert.DoesNotContain(screens[2].Gui, l => l.StartsWith("gui window"));
		Assert.Contains(screens[2].Gui, l => l.StartsWith("gui texture \"energyGathered\""));
		Assert.Equal(1, screens[3].Scene);
		Assert.DoesNotContain(screens[3].Gui, l => l.StartsWith("gui texture \"energyGathered\""));
		Assert.Equal("10", Seconds(screens[3]));
		Assert.DoesNotContain("[error]", host.Errors);
	}

	[Fact]
	public void TheMenuButtonGoesThroughTheLoaderToTheMenu()
	{
		HostRun host = new HostRun();
		// The menu button 591 344 shows loader scene 59 first. After 300 frames the host is on
		// menu scene 57 with Library shown.
		host.Run("--scene 1", "wait 30", "key Escape", "wait 2", "click 591 344", "wait 2", "screen", "wait 300", "screen", "quit");
		Assert.Equal(59, host.Screens[0].Scene);
		Assert.Equal(57, host.Screens[1].Scene);
		Assert.Contains("Library", host.Screens[1].Texts);
		Assert.DoesNotContain("[error]", host.Errors);
	}
}

/*
 * Checks the options and pause-menu controls by playing scenes in this process through ScenePlay
 * and then reading SoundController, GlobalDataKeeper, Screen and Player. The last test instead
 * runs HostRun twice over one save file. Being in the statics collection keeps these tests from
 * overlapping others that set the same statics.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The Options window over the main menu (window 2): its sliders and switches, and the save.</summary>
[Collection("statics")]
public class OptionsTests
{
	/// <summary>
	/// Finds the controller again on each access instead of keeping it, so every test reaches the
	/// instance of the scene it just loaded.
	/// </summary>
	static SoundController Sound { get { return GameObject.Find("Common").GetComponent<SoundController>(); } }
	static AudioSource Theme { get { return Sound.music[(int)SoundController.musicName.mainGame]; } }

	/// <summary>The switches are the pause menu's (the Options window has none): its buttons stop and play the sources.</summary>
	[Fact]
	public void ThePauseMenusMusicAndSoundSwitchesStopAndPlayTheSources()
	{
		ScenePlay.Start(1, new HostRun().Data);
		ScenePlay.Frames(30);
		Assert.True(Theme.isPlaying);
		AudioSource click = Sound.sound[(int)SoundController.soundName.click];
		// The click sound is started before pausing so the later assertion shows that switching
		// sound off also stops a source already playing.
		SoundController.SoundPlay(SoundController.soundName.click);
		Player.KeyDown(KeyCode.Escape);
		ScenePlay.Frames(2);

		// As the asserts below show, 433 184 switches sound off and 591 184 switches music off;
		// the extra frame lets the switches act before they are read.
		ScenePlay.Click(433, 184);
		ScenePlay.Click(591, 184);
		ScenePlay.Frames(1);
		Assert.False(SoundController.SoundSwitch);
		Assert.False(SoundController.MusicSwitch);
		Assert.False(Theme.isPlaying);
		Assert.False(click.isPlaying);
		Assert.Contains(Player.Drawn, d => d.Style == "music_Off");

		// A second click on the music switch turns music back on by itself.
		ScenePlay.Click(591, 184);
		ScenePlay.Frames(1);
		Assert.True(SoundController.MusicSwitch);
		Assert.True(Theme.isPlaying);
		Assert.Contains(Player.Drawn, d => d.Style == "music_On");
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TheSlidersSetTheVolumes()
	{
		MenuScene.Boot();
		AudioSource click = Sound.sound[(int)SoundController.soundName.click];
		click.Play();
		ScenePlay.Click(937, 690);
		ScenePlay.Click(650, 510);
		ScenePlay.Click(500, 440);

		// The third argument compares to three decimal places; the stored value and the live
		// source volume must both match, so moving the slider sets the AudioSource too.
		Assert.Equal(0.95f, GlobalDataKeeper.soundValue, 3);
		Assert.Equal(0.95f, click.Volume, 3);
		Assert.Equal(0.2f, GlobalDataKeeper.musicValue, 3);
		Assert.Equal(0.2f, Theme.Volume, 3);
	}

	[Fact]
	public void TheCursorAndWindowModeBoxesSwitchTheScreen()
	{
		MenuScene.Boot();
		Assert.False(Player.CursorShown);
		ScenePlay.Click(937, 690);
		ScenePlay.Click(735, 225);
		// The cursor box works inversely: clearing isCursor shows the cursor, and setting it again
		// hides it.
		Assert.False(GlobalDataKeeper.isCursor);
		Assert.True(Player.CursorShown);
		ScenePlay.Click(735, 325);
		Assert.False(Screen.fullScreen);
		ScenePlay.Click(735, 275);
		Assert.True(Screen.fullScreen);
		ScenePlay.Click(735, 225);
		Assert.True(GlobalDataKeeper.isCursor);
		Assert.False(Player.CursorShown);
	}

	[Fact]
	public void TheVolumesAreThereAfterARestart()
	{
		HostRun host = new HostRun();
		host.Run("--scene 57", "wait 5", "click 937 690", "click 650 510", "click 500 440", "quit");
		string save = File.ReadAllText(host.SaveFile);
		Assert.Contains("sound=\"true\" music=\"true\"", save);
		Assert.Contains("soundValue=\"0.95\" musicValue=\"0.2\"", save);

		host.Run("--scene 57", "wait 5", "click 937 690", "screen", "quit");
		HostRun.Screen options = host.Screens[0];
		// Each handle comes back centred on the first run's click: 645 + 10/2 = 650 and 497 + 26/2
		// = 510 for sound, 495 + 5 = 500 and 427 + 13 = 440 for music.
		Assert.Contains("object \"image(Clone)\" 645 497 10 26", options.Lines);
		Assert.Contains("object \"image(Clone)\" 495 427 10 26", options.Lines);
		Assert.DoesNotContain("[error]", host.Errors);
	}
}

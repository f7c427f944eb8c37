/*
 * Builds scenes in code instead of from the game's flow. Open installs a SceneBuilder that records
 * every loaded scene index in built and fills only the chosen level, so a test can see which
 * scenes a component loads. Click finds an OnGUI button by its text and presses it at its centre.
 * Frames, Player and the static fields are the only channels to the running components.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Components that no scene of the game's flow holds, attached to an object as the Unity editor
/// would (fields set before Awake), then run frame by frame.
/// </summary>
[Collection("statics")]
public class EditorAttachedTests
{
	/// <summary>
	/// xunit makes a new instance per test, so each test starts with an empty list.
	/// </summary>
	readonly List<int> built = new List<int>();

	/// <summary>Loads scene level, built by build; other scenes load empty.</summary>
	void Open(int level, Action build)
	{
		// Fresh.Run is called on the temp path before the builder is installed and the level
		// loaded.
		Fresh.Run(Path.GetTempPath());
		Player.SceneBuilder = i =>
		{
			built.Add(i);
			if (i == level) build();
		};
		Player.Load(level);
	}

	static GameObject Plane(string name)
	{
		GameObject go = new GameObject(name);
		// The material and its 64 by 64 texture take the object's name, so a renderer can be told
		// apart by name.
		go.AddComponent<MeshRenderer>().material = new Material(name, new Texture(name, 64, 64));
		return go;
	}

	/// <summary>Runs frames until the OnGUI button of that text is drawn, then clicks it.</summary>
	static void Click(string button)
	{
		// The first frame draws the GUI so Drawn holds the button.
		Player.Frame();
		Rect r = Player.Drawn.First(d => d.Kind == "button" && d.Text == button).Rect;
		// GUI rectangles measure y down from the top and the mouse measures it up from the bottom,
		// hence the height minus the centre.
		Player.MouseMove(r.x + r.width / 2, Screen.height - r.y - r.height / 2);
		Player.MouseDown(0);
		// Press and release fall on separate frames, as a real click would.
		Player.Frame();
		Player.MouseUp(0);
		Player.Frame();
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++) Player.Frame();
	}

	[Fact]
	public void AssetLoaderPublishesTheServedMaterialsAndLoadsLevelOne()
	{
		string server = Path.Combine(Path.GetTempPath(), "server-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(server, "images"));
		// The bundle is four lines, one of them empty, and the empty line yields no material.
		File.WriteAllLines(Path.Combine(server, "images", "BundleMax.assetbundle"), new[] { "tex1", "tex2", "", "tex3" });
		Player.ServerFolder = server;
		// AssetLoader.texture is static, so it is cleared to keep a value from an earlier test
		// out.
		AssetLoader.texture = null;
		Open(0, () => new GameObject("Loader").AddComponent<AssetLoader>());

		Frames(2);
		// Two frames in, the only thing drawn is the progress "0.5", still on scene 0; three more
		// frames load level 1.
		Assert.Equal("0.5", Player.Drawn.Single().Text);
		Assert.Equal(0, Application.loadedLevel);
		Frames(3);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(new[] { "tex1", "tex2", "tex3" }, AssetLoader.texture.Select(m => ((Material)m).name));
	}

	[Fact]
	public void AssetLoaderLogsAMissingBundleAndStays()
	{
		Player.ServerFolder = Path.Combine(Path.GetTempPath(), "server-" + Guid.NewGuid().ToString("N"));
		Open(0, () => new GameObject("Loader").AddComponent<AssetLoader>());
		Frames(10);
		Assert.Equal("404 Not Found: http://assets.example/images/BundleMax.assetbundle", Player.Logs.Last());
		// Only scene 0 was ever built, so a failed download loads nothing.
		Assert.Equal(new[] { 0 }, built);
	}

	[Fact]
	public void MainMenu1LoadsTheLevelItsButtonNames()
	{
		Open(57, () => new GameObject("Menu").AddComponent<MainMenu1>());
		Click("pack 1");
		Click("level 27");
		Assert.Equal(27, Application.loadedLevel);
	}

	[Fact]
	public void MainMenu1OnAScreenUnder480WideStillHasButtonsToClick()
	{
		Open(57, () =>
		{
			// The screen is made 320 by 480 before the menu component is added, and it is set back
			// to 1024 by 768 at the end for later tests.
			Player.ScreenSize(320, 480);
			new GameObject("Menu").AddComponent<MainMenu1>();
		});
		Click("level 7");
		Assert.Equal(7, Application.loadedLevel);
		Player.ScreenSize(1024, 768);
	}

	[Fact]
	public void ChangePositionsRestartReloadsTheScene()
	{
		Open(5, () => new GameObject("Restart").AddComponent<ChangePositions>());
		Click("Restart");
		// Restart builds scene 5 a second time, and only one "Restart" object remains, so the
		// first build's objects are gone.
		Assert.Equal(new[] { 5, 5 }, built);
		Assert.Single(Player.Scene(), go => go.name == "Restart");
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void FirstWinAndPreloaderTestGoToSceneZero(bool firstWin)
	{
		// FirstWin.loaded is static and would carry over from the other case.
		FirstWin.loaded = false;
		Open(58, () =>
		{
			GameObject go = new GameObject("Start");
			if (firstWin) go.AddComponent<FirstWin>();
			else go.AddComponent<PreloaderTest>();
		});
		Player.Frame();
		// One frame is enough for either component to load scene 0.
		Assert.Equal(new[] { 58, 0 }, built);
		Assert.Equal(firstWin, FirstWin.loaded);
	}

	[Fact]
	public void ShowImageFadesInItsImageThenItsTextThenStartsTheNext()
	{
		ShowImage first = null, second = null;
		Open(54, () =>
		{
			GameObject text = Plane("text"), under = Plane("under"), next = Plane("next");
			second = next.AddComponent<ShowImage>();
			second.text = next;
			second.underText = new GameObject[0];
			first = Plane("image").AddComponent<ShowImage>();
			first.text = text;
			first.underText = new[] { under };
			first.next = next;
		});
		Player.Frame();
		// The first image starts only when isPlayingImage is set after the first frame.
		first.isPlayingImage = true;
		Material image = first.renderer.material, text = first.text.renderer.material;

		Frames(30);
		// Half alpha after 30 frames; after 120 both image and text are full, the under-text
		// matches the text, the first has stopped and the second has started.
		Assert.Equal(0.5f, image.color.a, 2);
		Assert.False(first.isPlayingText);
		Frames(90);
		Assert.True(image.color.a >= 1f && text.color.a >= 1f);
		Assert.Equal(text.color.a, first.underText[0].renderer.material.color.a);
		Assert.False(first.isPlayingImage || first.isPlayingText);
		Assert.True(second.isPlayingImage);
	}

	[Fact]
	public void ForPlanesHidesTheMeshAndKeepsTheObject()
	{
		GameObject plane = null;
		Open(1, () =>
		{
			plane = Plane("plane");
			plane.AddComponent<BoxCollider>();
			plane.AddComponent<ForPlanes>();
		});
		Player.Frame();
		// ForPlanes turns off the renderer and removes itself on the first frame, leaving the
		// object and its collider.
		Assert.False(plane.renderer.enabled);
		Assert.Null(plane.GetComponent<ForPlanes>());
		Assert.Contains(plane, Player.Scene());
		Assert.True(plane.collider.enabled);
	}

	[Fact]
	public void AudioSwitchFollowsTheSoundAndMusicSwitches()
	{
		AudioSource click = null, theme = null;
		Open(57, () =>
		{
			GlobalDataKeeper.soundValue = 0.3f;
			GlobalDataKeeper.musicValue = 0.6f;
			SoundController.SoundSwitch = false;
			SoundController.MusicSwitch = false;
			GameObject go = new GameObject("Click");
			click = go.AddComponent<AudioSource>();
			go.AddComponent<AudioSwitch>().type = AudioSwitch.typeEnum.sound;
			go = new GameObject("Theme");
			theme = go.AddComponent<AudioSource>();
			go.AddComponent<AudioSwitch>().type = AudioSwitch.typeEnum.music;
			SoundController common = new GameObject("Common").AddComponent<SoundController>();
			common.sound = new AudioSource[0];
			common.music = new[] { theme };
		});
		Player.Frame();
		// With both switches off every source is silent; switched on, sound takes soundValue 0.3
		// and music takes musicValue 0.6.
		Assert.Equal(0f, click.Volume);
		Assert.Equal(0f, theme.Volume);

		SoundController.SoundSwitch = true;
		SoundController.MusicSwitch = true;
		Player.Frame();
		Assert.Equal(0.3f, click.Volume);
		Assert.Equal(0.6f, theme.Volume);
	}
}

using System.IO;
using UnityEngine;

/// <summary>Drives the host's scenes in this process, for tests that place or read the game's statics.</summary>
static class ScenePlay
{
	/// <summary>Loads a scene as the host does, in English with the save folder given, and runs its first frames.</summary>
	public static void Start(int scene, string data)
	{
		Directory.CreateDirectory(data);
		Fresh.Run(data);
		GlobalDataKeeper.language = LanguageController.langEnum.English;
		Player.Load(scene);
		Frames(3);
	}

	public static void Frames(int n)
	{
		for (; n > 0; n--) Player.Frame();
	}

	/// <summary>A press and, next frame, a release at a screen pixel, as the host's click.</summary>
	public static void Click(float x, float y)
	{
		Player.MouseMove(x, y);
		Player.MouseDown(0);
		Player.Frame();
		Player.MouseUp(0);
		Player.Frame();
	}

	public static void Key(KeyCode key)
	{
		Player.KeyDown(key);
		Player.Frame();
	}

	/// <summary>The screen point of a visible text, as the host's screen prints it; null when not shown.</summary>
	public static Vector2? At(string text)
	{
		foreach (var t in Player.VisibleTexts())
			if (t.Key == text) return t.Value;
		return null;
	}
}

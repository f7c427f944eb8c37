using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// The main menu scene (57) run in this process as the host runs it, on a save written in the
/// game's own format; for tests that place or read the game's state directly ([Collection("statics")]).
/// </summary>
public static class MenuScene
{
	/// <summary>
	/// A new data folder with a save of a started game: the levels' energy from the first level on
	/// (the rest closed), the energy gathered and the collection items found.
	/// </summary>
	public static string Save(int energy, int[] levels, params int[] items)
	{
		string folder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		GlobalDataKeeper.fileNameXML = Path.Combine(folder, "SaveMeFull.xml");
		GlobalDataKeeper.language = LanguageController.langEnum.None;
		GlobalDataKeeper.isStarted = true;
		SoundController.SoundSwitch = true;
		GlobalDataKeeper.init();
		GlobalDataKeeper.energyAmount = energy;
		levels.CopyTo(GlobalDataKeeper.levelStatus, 0);
		foreach (int i in items) GlobalDataKeeper.collectionElementOpened[i] = true;
		GlobalDataKeeper.SaveXML();
		return folder;
	}

	/// <summary>Starts the game at the menu scene on the folder's save, as a first launch.</summary>
	public static void Start(string folder)
	{
		Fresh.Run(folder);
		Player.Load(57);
		Wait(10);
	}

	/// <summary>A first start of the menu scene with a new data folder, as the host boots it.</summary>
	public static void Boot(SystemLanguage language = SystemLanguage.English)
	{
		string data = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(data);
		Fresh.Run(data);
		Player.Language = language;
		Player.Load(57);
		Player.Frame();
	}

	/// <summary>A press and, next frame, a release at screen pixel x,y, as the host's click.</summary>
	public static void Click(float x, float y)
	{
		Player.MouseMove(x, y);
		Player.MouseDown(0);
		Player.Frame();
		Player.MouseUp(0);
		Player.Frame();
	}

	/// <summary>A press at one point, the pointer moved in steps to another, and a release there.</summary>
	public static void Drag(float x, float y, float toX, float toY)
	{
		Player.MouseMove(x, y);
		Player.MouseDown(0);
		Player.Frame();
		for (int i = 1; i <= 5; i++)
		{
			Player.MouseMove(x + (toX - x) * i / 5, y + (toY - y) * i / 5);
			Player.Frame();
		}
		Player.MouseUp(0);
		Player.Frame();
	}

	public static void Wait(int frames)
	{
		for (int i = 0; i < frames; i++) Player.Frame();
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

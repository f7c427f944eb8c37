// The start: does Unity's part for the game's scripts. It loads scene 0 (or --scene N), runs the
// player loop, and takes typed commands on standard input, one per line:
//   click X Y            a press and, next frame, a release at screen pixel X,Y (from the bottom left)
//   drag X1 Y1 X2 Y2     a press at X1,Y1, the pointer moved over five frames to X2,Y2, a release there
//   touch X Y [X Y]      one or two fingers down (TouchPhase.Began), and up (Ended) the next frame
//   key NAME             a KeyCode name (Escape, Q, W, E) down for one frame
//   wait N               N frames
//   screen               the loaded scene, the visible texts, the clickable objects (with a colour a
//                        script gave one) and the GUI drawn
//   send OBJECT METHOD ARG   a native plugin's message to a GameObject by name ("quoted" if it
//                        holds a space); it stands in for the ad and rating plugins
//   quit                 ends the program as closing the app would
// Settings: --data DIR (Application.persistentDataPath), --language NAME (a SystemLanguage),
// --server DIR (the folder that stands for the download server).
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;

static class Program
{
	static int Main(string[] args)
	{
		int scene = 0;
		string data = "save", server = ".";
		SystemLanguage language = SystemLanguage.English;
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			switch (args[i])
			{
				case "--scene": scene = int.Parse(args[i + 1]); break;
				case "--data": data = args[i + 1]; break;
				case "--language": language = (SystemLanguage)Enum.Parse(typeof(SystemLanguage), args[i + 1], true); break;
				case "--server": server = args[i + 1]; break;
				default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
			}
		}
		Directory.CreateDirectory(data);
		Player.PersistentDataPath = Path.GetFullPath(data);
		Player.ServerFolder = Path.GetFullPath(server);
		Player.Language = language;
		Player.Echo = true;
		Player.SceneBuilder = Scenes.Build;
		Player.Load(scene);

		string line;
		while (!Player.Quit && (line = Console.ReadLine()) != null)
		{
			try { Run(line.Trim()); }
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
			{
				Console.WriteLine("bad command: " + line);
			}
		}
		if (!Player.Quit)
		{
			Application.Quit();
			Player.Frame();
		}
		Console.WriteLine("quit");
		return 0;
	}

	static void Run(string line)
	{
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		switch (words[0])
		{
			case "click":
				Player.MouseMove(Number(words[1]), Number(words[2]));
				Player.MouseDown(0);
				Player.Frame();
				Player.MouseUp(0);
				Player.Frame();
				break;
			case "drag":
				Player.Drag(Number(words[1]), Number(words[2]), Number(words[3]), Number(words[4]));
				break;
			case "touch":
				Player.Touch(words.Length < 5 ? new[] { Point(words, 1) } : new[] { Point(words, 1), Point(words, 3) });
				break;
			case "key":
				Player.KeyDown((KeyCode)Enum.Parse(typeof(KeyCode), words[1], true));
				Player.Frame();
				break;
			case "wait":
				for (int n = int.Parse(words[1]); n > 0 && !Player.Quit; n--) Player.Frame();
				break;
			case "screen":
				Screen();
				break;
			case "send":
				Match send = Regex.Match(line, "^send +(?:\"([^\"]+)\"|(\\S+)) +(\\S+) *(.*)$");
				if (!send.Success) throw new FormatException();
				string name = send.Groups[1].Value + send.Groups[2].Value;
				if (!Player.SendMessage(name, send.Groups[3].Value, send.Groups[4].Value))
					Console.WriteLine("no object " + name);
				break;
			case "quit":
				Application.Quit();
				Player.Frame();
				break;
			default:
				Console.WriteLine("unknown command: " + words[0]);
				break;
		}
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>The screen point of the words at i and i + 1.</summary>
	static Vector2 Point(string[] words, int i) { return new Vector2(Number(words[i]), Number(words[i + 1])); }

	static string N(float f) { return Math.Round(f).ToString(CultureInfo.InvariantCulture); }

	static string C(float f) { return Math.Round(Math.Max(f, 0f), 2).ToString(CultureInfo.InvariantCulture); }

	/// <summary>The loaded scene, its visible texts, clickable objects and what OnGUI drew.</summary>
	static void Screen()
	{
		Console.WriteLine("scene " + Application.loadedLevel);
		foreach (var t in Player.VisibleTexts())
			Console.WriteLine("text \"" + t.Key.Replace("\n", "\\n") + "\" " + N(t.Value.x) + " " + N(t.Value.y));
		foreach (var o in Player.Clickables())
		{
			Color? tint = Player.Tint(o.Key);
			Console.WriteLine("object \"" + o.Key.name + "\" " + N(o.Value.x) + " " + N(o.Value.y) + " " + N(o.Value.width) + " " + N(o.Value.height)
				+ (tint == null ? "" : " colour " + C(tint.Value.r) + " " + C(tint.Value.g) + " " + C(tint.Value.b)));
		}
		foreach (Player.Drawing d in Player.Drawn)
			Console.WriteLine("gui " + d.Kind + " \"" + d.Text.Replace("\n", "\\n") + "\" " + N(d.Rect.x) + " " + N(d.Rect.y) + " " + N(d.Rect.width) + " " + N(d.Rect.height) + " " + d.Style);
		Console.WriteLine("end");
	}
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;

/// <summary>
/// Runs the start command's program (host) as a player would: a fresh process with its own data
/// folder, typed commands on standard input, and what it printed read back.
/// </summary>
public sealed partial class HostRun
{
	public readonly string Data;
	public string Output { get; private set; } = "";

	public HostRun(string data = null)
	{
		Data = data ?? Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Data);
	}

	public string SaveFile { get { return Path.Combine(Data, "SaveMeFull.xml"); } }

	/// <summary>Starts the host with the options and the commands; returns what it printed.</summary>
	public string Run(string options, params string[] commands)
	{
		string dll = Path.Combine(AppContext.BaseDirectory, "Host.dll");
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "exec \"" + dll + "\" --data \"" + Data + "\" " + options)
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			RedirectStandardError = true,
			UseShellExecute = false,
		};
		using (Process p = Process.Start(start))
		{
			var error = p.StandardError.ReadToEndAsync();
			foreach (string c in commands) p.StandardInput.WriteLine(c);
			p.StandardInput.Close();
			Output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			Errors = error.Result;
		}
		return Output;
	}

	public string Errors { get; private set; } = "";

	/// <summary>The screens printed, in order, each as its lines.</summary>
	public List<Screen> Screens
	{
		get
		{
			List<Screen> screens = new List<Screen>();
			Screen current = null;
			foreach (string line in Output.Split('\n'))
			{
				if (line.StartsWith("scene ")) screens.Add(current = new Screen(int.Parse(line.Substring(6))));
				else if (line == "end") current = null;
				else if (current != null) current.Lines.Add(line);
			}
			return screens;
		}
	}

	public sealed class Screen
	{
		public readonly int Scene;
		public readonly List<string> Lines = new List<string>();

		public Screen(int scene) { Scene = scene; }

		public IEnumerable<string> Texts
		{
			get { return Lines.Where(l => l.StartsWith("text \"")).Select(l => l.Substring(6, l.LastIndexOf('"') - 6)); }
		}

		/// <summary>The screen point of a visible text, as "X Y" for a click.</summary>
		public string At(string text)
		{
			string line = Lines.First(l => l.StartsWith("text \"" + text + "\" "));
			return line.Substring(line.LastIndexOf('"') + 2);
		}

		public IEnumerable<string> Gui { get { return Lines.Where(l => l.StartsWith("gui ")); } }
	}
}

// Stand-in for the Unity engine: time, input, screen, scenes, resources, downloads, sound and
// animation. The host sets input, screen and settings through Player (Player.cs).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get { return Runtime.time; } }
		public static float deltaTime { get { return Runtime.deltaTime; } }
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get { return Runtime.frameCount; } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public partial struct Touch
	{
		Vector2 _position;
		TouchPhase _phase;

		public Vector2 position { get { return _position; } }
		public TouchPhase phase { get { return _phase; } }
	}

	public enum KeyCode { Escape = 27, E = 101, Q = 113, W = 119 }

	public enum Space { World, Self }

	public static class Input
	{
		internal static Vector3 mouse;
		internal static readonly bool[] held = new bool[3], down = new bool[3], up = new bool[3];
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static Touch[] touchList = new Touch[0];

		public static Vector3 mousePosition { get { return mouse; } }
		public static Touch[] touches { get { return (Touch[])touchList.Clone(); } }
		public static int touchCount { get { return touchList.Length; } }
		public static Touch GetTouch(int index) { return touchList[index]; }
		public static bool GetMouseButton(int button) { return held[button]; }
		public static bool GetMouseButtonDown(int button) { return down[button]; }
		public static bool GetMouseButtonUp(int button) { return up[button]; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

		/// <summary>The host has no mouse wheel or stick: every axis rests at 0.</summary>
		public static float GetAxis(string axisName) { return 0f; }
	}

	public static class Screen
	{
		internal static int w = 1024, h = 768;
		internal static bool cursor = true;

		public static int width { get { return w; } }
		public static int height { get { return h; } }
		public static bool showCursor { set { cursor = value; } }
		public static bool fullScreen { get; set; } = true;
		/// <summary>
		/// Both autorotation setters drop their value in this stub, where Unity records which
		/// orientations the screen may turn to.
		/// </summary>
		public static bool autorotateToPortrait { set { } }
		public static bool autorotateToPortraitUpsideDown { set { } }
	}

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English,
		Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian,
		Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian,
		SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, Unknown
	}

	public class AsyncOperation
	{
		internal AsyncOperation() { }
	}

	public static class Application
	{
		public static int loadedLevel { get { return Runtime.loadedLevel; } }
		public static bool isLoadingLevel { get { return Runtime.loads.Count > 0; } }
		public static string persistentDataPath { get { return Runtime.dataPath; } }
		public static SystemLanguage systemLanguage { get { return Runtime.language; } }

		/// <summary>The scene is replaced at the end of the frame.</summary>
		public static void LoadLevel(int index) { Runtime.RequestLoad(index, false); }
		public static void LoadLevelAdditive(int index) { Runtime.RequestLoad(index, true); }

		public static AsyncOperation LoadLevelAsync(int index)
		{
			Runtime.RequestLoad(index, false);
			return new AsyncOperation();
		}

		public static void Quit() { Runtime.quitting = true; }
		/// <summary>
		/// Only logs the address in this stub; Unity opens it in the device's browser.
		/// </summary>
		public static void OpenURL(string url) { Runtime.Log("OpenURL " + url); }
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> registry = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			Object o;
			return registry.TryGetValue(path, out o) ? o : null;
		}
	}

	/// <summary>
	/// A download, served from the folder that stands for the server (Player.ServerFolder): the URL's
	/// path is read from there over a few frames.
	/// </summary>
	public class WWW : IDisposable
	{
		readonly string file, url;
		float _progress;
		bool _isDone;
		string _error;
		string[] lines;

		WWW(string url)
		{
			Uri uri;
			string path = Uri.TryCreate(url, UriKind.Absolute, out uri) ? uri.AbsolutePath : url;
			file = Path.Combine(Runtime.serverFolder ?? "", path.TrimStart('/'));
			this.url = url;
			Runtime.downloads.Add(this);
		}

		/// <summary>
		/// The version is ignored here and nothing is cached, so every call starts a fresh read
		/// from the server folder, whereas Unity reuses a cached bundle of the same version.
		/// </summary>
		public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }

		public float progress { get { return _progress; } }
		public bool isDone { get { return _isDone; } }
		public string error { get { return _error; } }
		public AssetBundle assetBundle { get { return _isDone && _error == null ? new AssetBundle(lines) : null; } }

		/// <summary>One frame of the download: a quarter of the file; a missing file fails in the first, as a server's 404.</summary>
		internal bool Step()
		{
			if (!File.Exists(file))
			{
				_error = "404 Not Found: " + url;
				_isDone = true;
				return true;
			}
			_progress = Math.Min(1f, _progress + 0.25f);
			if (_progress < 1f) return false;
			lines = File.ReadAllLines(file);
			_isDone = true;
			return true;
		}

		public void Dispose() { }
	}

	/// <summary>A served bundle: one placeholder Material per non-empty line of the file.</summary>
	public class AssetBundle : Object
	{
		readonly string[] lines;

		internal AssetBundle(string[] lines) { this.lines = lines; }

		public Object[] LoadAll(Type type)
		{
			List<Object> found = new List<Object>();
			if (type == typeof(Material))
				foreach (string line in lines)
					if (line.Trim().Length > 0) found.Add(new Material(line.Trim(), null));
			return found.ToArray();
		}
	}

	public partial class AudioSource : Behaviour
	{
		float started = float.NaN;
		internal float currentVolume = 1f;

		public float volume { set { currentVolume = value; } }

		/// <summary>True until the clip's length has run out (always, for a looping clip).</summary>
		public bool isPlaying
		{
			get { return !float.IsNaN(started) && (loop || Runtime.realTime - started < length); }
		}

		public void Play() { started = Runtime.realTime; }
		public void Stop() { started = float.NaN; }
	}

	public static class AudioListener
	{
		/// <summary>
		/// Setting the volume does nothing in this stub, unlike Unity, where it scales all sound
		/// the listener hears.
		/// </summary>
		public static float volume { set { } }
	}

	public class AnimationState
	{
		internal readonly string name;
		internal readonly float clipLength;
		internal readonly bool loop;
		internal float _speed = 1f;
		internal int _layer;
		internal float start = float.NaN;

		internal AnimationState(string name, float length, bool loop)
		{
			this.name = name;
			clipLength = length;
			this.loop = loop;
		}

		public float length { get { return clipLength; } }
		public float speed { set { _speed = value; } }
		public int layer { set { _layer = value; } }

		internal float End { get { return loop || _speed == 0f ? float.PositiveInfinity : start + clipLength / Math.Abs(_speed); } }

		internal bool Running(float now) { return !float.IsNaN(start) && now >= start && now < End; }
	}

	/// <summary>Clips of the lengths the host gave; a clip plays until its length has run out.</summary>
	public partial class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		internal override Component CloneComponent()
		{
			Animation copy = (Animation)base.CloneComponent();
			copy.states = new Dictionary<string, AnimationState>();
			foreach (AnimationState s in states.Values) copy.AddClip(s.name, s.clipLength, s.loop);
			return copy;
		}

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				return states.TryGetValue(name, out s) ? s : null;
			}
		}

		/// <summary>Stops the other clips of the same layer and plays this one from its start.</summary>
		public bool Play(string animation)
		{
			AnimationState s = this[animation];
			if (s == null) return false;
			foreach (AnimationState other in states.Values)
				if (other._layer == s._layer) other.start = float.NaN;
			s.start = Time.time;
			return true;
		}

		public bool IsPlaying(string name)
		{
			AnimationState s = this[name];
			return s != null && s.Running(Time.time);
		}

		/// <summary>Plays the clip once the clips now playing have ended.</summary>
		public AnimationState PlayQueued(string animation)
		{
			AnimationState s = this[animation];
			if (s == null) return null;
			float at = Time.time;
			foreach (AnimationState other in states.Values)
				if (other != s && other.Running(Time.time) && !float.IsInfinity(other.End)) at = Math.Max(at, other.End);
			s.start = at;
			return s;
		}

		public void Blend(string animation)
		{
			AnimationState s = this[animation];
			// Unlike Unity, which fades the clip's weight in over time, this stub starts the clip
			// at once if it isn't already running and leaves the other clips playing.
			if (s != null && !s.Running(Time.time)) s.start = Time.time;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}
}

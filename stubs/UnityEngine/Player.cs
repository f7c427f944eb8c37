// Stand-in for the Unity engine: the host's side of it, kept in this one file. The player loop,
// input and settings, the scene builders and the Resources registry, what a frame drew, and the
// placeholder assets' constructors (textures, materials, fonts, skins, clips) that the Unity
// editor would have made.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Player
	{
		/// <summary>One GUI call of the last frame; y counts from the top of the screen.</summary>
		public struct Drawing
		{
			public readonly string Kind, Text, Style;
			public readonly Rect Rect;

			public Drawing(string kind, Rect rect, string text, string style)
			{
				Kind = kind;
				Rect = rect;
				Text = text;
				Style = style;
			}
		}

		/// <summary>Builds scene i (its GameObjects, components and their fields) into the scene.</summary>
		public static Action<int> SceneBuilder { set { Runtime.builder = value; } }

		public static string PersistentDataPath { set { Runtime.dataPath = value; } }
		public static SystemLanguage Language { set { Runtime.language = value; } }
		/// <summary>The screen's size in pixels (1024x768 until set; Reset puts it back).</summary>
		public static void ScreenSize(int width, int height) { Screen.w = width; Screen.h = height; }
		/// <summary>The folder that stands for the download server (WWW).</summary>
		public static string ServerFolder { set { Runtime.serverFolder = value; } }
		/// <summary>Print Debug.Log and script exceptions as they come.</summary>
		public static bool Echo { set { Runtime.echo = value; } }

		public static bool Quit { get { return Runtime.quit; } }
		public static bool CursorShown { get { return Screen.cursor; } }
		public static IList<string> Logs { get { return Runtime.logs; } }
		public static IList<string> Errors { get { return Runtime.errors; } }
		public static IList<Drawing> Drawn { get { return Runtime.drawn; } }

		/// <summary>As a new process starts: no scene, time at zero, the engine's defaults (for in-process tests).</summary>
		public static void Reset() { Runtime.Reset(); }

		/// <summary>Loads scene level now, as the player does at start.</summary>
		public static void Load(int level) { Runtime.Load(level, false); }

		/// <summary>One frame; then the frame's clicks, keys and touches are over.</summary>
		public static void Frame()
		{
			Runtime.Frame();
			for (int i = 0; i < 3; i++) Input.down[i] = Input.up[i] = false;
			Input.keysDown.Clear();
			Input.touchList = new Touch[0];
		}

		public static void MouseMove(float x, float y) { Input.mouse = new Vector3(x, y, 0f); }

		public static void MouseDown(int button)
		{
			Input.down[button] = true;
			Input.held[button] = true;
		}

		public static void MouseUp(int button)
		{
			Input.up[button] = true;
			Input.held[button] = false;
		}

		/// <summary>A press at one point, the pointer moved in five frames to another, and a release there.</summary>
		public static void Drag(float x, float y, float toX, float toY)
		{
			MouseMove(x, y);
			MouseDown(0);
			Frame();
			for (int i = 1; i <= 5; i++)
			{
				MouseMove(x + (toX - x) * i / 5, y + (toY - y) * i / 5);
				Frame();
			}
			MouseUp(0);
			Frame();
		}

		public static void KeyDown(KeyCode key) { Input.keysDown.Add(key); }
		public static void SetTouches(params Touch[] touches) { Input.touchList = touches; }

		/// <summary>Fingers down at the points (TouchPhase.Began) for a frame, then up there (Ended) the next.</summary>
		public static void Touch(params Vector2[] points)
		{
			foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Ended })
			{
				SetTouches(Array.ConvertAll(points, p => new Touch(p, phase)));
				Frame();
			}
		}

		/// <summary>What Resources.Load(path) returns; a GameObject becomes a prefab, out of the scene.</summary>
		public static void Register(string path, Object asset)
		{
			if (asset is GameObject) Prefab((GameObject)asset);
			Resources.registry[path] = asset;
		}

		/// <summary>Takes the object and its children out of the scene: an asset to Instantiate.</summary>
		public static GameObject Prefab(GameObject go)
		{
			go.isAsset = true;
			Runtime.scene.Remove(go);
			foreach (Component c in go.components) c.isAsset = true;
			foreach (Transform child in go.transform.children) Prefab(child.gameObject);
			return go;
		}

		/// <summary>A native plugin's message to the scripts of the object of that name.</summary>
		public static bool SendMessage(string objectName, string method, string argument)
		{
			GameObject go = GameObject.Find(objectName);
			if (go == null) return false;
			Runtime.SendToObject(go, method, argument);
			return true;
		}

		/// <summary>Active objects of the scene, in creation order.</summary>
		public static List<GameObject> Scene()
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject go in Runtime.scene)
				if (!go.destroyed && go.ActiveInHierarchy) list.Add(go);
			return list;
		}

		/// <summary>
		/// Texts whose renderer is on, with their screen point (from the bottom left); a GUIText's
		/// position is its point in the screen's 0..1 space.
		/// </summary>
		public static List<KeyValuePair<string, Vector2>> VisibleTexts()
		{
			List<KeyValuePair<string, Vector2>> list = new List<KeyValuePair<string, Vector2>>();
			Camera cam = Camera.main;
			foreach (GameObject go in Scene())
			{
				TextMesh t = go.GetComponent<TextMesh>();
				Renderer r = go.GetComponent<Renderer>();
				GUIText g = go.GetComponent<GUIText>();
				if (t != null && r != null && r.enabled && cam != null && !string.IsNullOrEmpty(t.text))
					list.Add(new KeyValuePair<string, Vector2>(t.text, ToScreen(cam, go.transform.position)));
				if (g != null && g.enabled && !string.IsNullOrEmpty(g.text))
					list.Add(new KeyValuePair<string, Vector2>(g.text, new Vector2(go.transform.position.x * Screen.width, go.transform.position.y * Screen.height)));
			}
			return list;
		}

		/// <summary>Shown objects with an enabled solid box, and the screen rect (from the bottom left) of the box's x-y cut through its centre.</summary>
		public static List<KeyValuePair<GameObject, Rect>> Clickables()
		{
			List<KeyValuePair<GameObject, Rect>> list = new List<KeyValuePair<GameObject, Rect>>();
			Camera cam = Camera.main;
			if (cam == null) return list;
			foreach (Collider c in Runtime.Colliders())
			{
				Renderer r = c.GetComponent<Renderer>();
				if (c.isTrigger || r == null || !r.enabled) continue;
				Bounds b = Runtime.WorldBounds(c);
				Vector2 lo = ToScreen(cam, new Vector3(b.min.x, b.min.y, b.center.z)), hi = ToScreen(cam, new Vector3(b.max.x, b.max.y, b.center.z));
				Rect rect = new Rect(Math.Min(lo.x, hi.x), Math.Min(lo.y, hi.y), Math.Abs(hi.x - lo.x), Math.Abs(hi.y - lo.y));
				if (rect.x + rect.width >= 0 && rect.x <= Screen.width && rect.y + rect.height >= 0 && rect.y <= Screen.height)
					list.Add(new KeyValuePair<GameObject, Rect>(c.gameObject, rect));
			}
			return list;
		}

		/// <summary>The colour a script gave the object's material, or null while it has none.</summary>
		public static Color? Tint(GameObject go)
		{
			Material m = go.GetComponent<Renderer>().Shared;
			return m != null && m.Tinted ? m.color : (Color?)null;
		}

		/// <summary>Where a world point shows on the camera's screen, orthographic or in perspective.</summary>
		static Vector2 ToScreen(Camera cam, Vector3 world)
		{
			Vector3 rel = world - cam.transform.position;
			float unit = cam.Unit(Vector3.Dot(rel, cam.Axis(0f, 0f, 1f)));
			return new Vector2(Vector3.Dot(rel, cam.Axis(1f, 0f, 0f)) / unit + Screen.width * 0.5f,
				Vector3.Dot(rel, cam.Axis(0f, 1f, 0f)) / unit + Screen.height * 0.5f);
		}
	}

	public sealed partial class GameObject
	{
		public GameObject(string name) : this(name, false) { }
	}

	public partial class Texture
	{
		public Texture(string name, int width, int height)
		{
			this.name = name;
			_width = width;
			_height = height;
		}
	}

	public partial class Material
	{
		public Material(string name, Texture texture)
		{
			this.name = name;
			if (texture != null) SetTexture("_MainTex", texture);
		}

		internal bool Tinted { get { return properties.ContainsKey("_Color"); } }
	}

	public partial class Font
	{
		public Font(string name, Material material)
		{
			this.name = name;
			this.material = material;
		}
	}

	public partial class GUISkin
	{
		public GUISkin(string name, params string[] styleNames)
		{
			this.name = name;
			foreach (string s in styleNames) styles[s] = new GUIStyle { name = s };
		}
	}

	public partial class Renderer
	{
		/// <summary>The size of the object's mesh (a plane is 10 x 0 x 10); zero for a text.</summary>
		public Vector3 meshSize;

		/// <summary>The material as given, without making the renderer its own copy.</summary>
		internal Material Shared { get { return _material; } }
	}

	public partial class Collider
	{
		public bool isTrigger;
	}

	public partial class AudioSource
	{
		/// <summary>The clip's length in seconds, and whether it loops.</summary>
		public float length = 1f;
		public bool loop;
		public float Volume { get { return currentVolume; } }
	}

	public partial class Animation
	{
		public AnimationState AddClip(string name, float length, bool loop = false)
		{
			AnimationState s = new AnimationState(name, length, loop);
			states[name] = s;
			return s;
		}
	}

	public partial struct Touch
	{
		public Touch(Vector2 position, TouchPhase phase)
		{
			_position = position;
			_phase = phase;
		}
	}
}

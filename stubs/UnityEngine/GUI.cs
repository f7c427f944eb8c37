// Stand-in for the Unity engine: the immediate-mode GUI. Calls record what they draw in the frame
// (Player.Drawn); a Button answers a mouse release inside its rect (y counts from the top), and
// a window, drawn on top, keeps the clicks inside it for its own controls.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft }

	public class GUIStyleState
	{
		public Color textColor { get; set; }
	}

	public class GUIStyle
	{
		internal string name = "";
		readonly GUIStyleState _normal = new GUIStyleState();

		public GUIStyle() { }

		public Font font { get; set; }
		public int fontSize { set { } }
		public GUIStyleState normal { get { return _normal; } }

		/// <summary>A style named in the current skin, as Unity looks it up.</summary>
		public static implicit operator GUIStyle(string str)
		{
			GUIStyle s = GUI.skin == null ? null : GUI.skin.FindStyle(str);
			return s ?? new GUIStyle { name = str };
		}
	}

	public partial class GUISkin : Object
	{
		readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();
		readonly GUIStyle _button = new GUIStyle { name = "button" };

		public GUIStyle button { get { return _button; } }

		public GUIStyle FindStyle(string styleName)
		{
			GUIStyle s;
			if (styleName == "button") return _button;
			return styles.TryGetValue(styleName, out s) ? s : null;
		}

		/// <summary>As FindStyle, but Unity logs a missing style and hands back an empty one.</summary>
		public GUIStyle GetStyle(string styleName)
		{
			GUIStyle s = FindStyle(styleName);
			if (s != null) return s;
			Debug.Log("Unable to find style '" + styleName + "' in skin '" + name + "'");
			return new GUIStyle { name = styleName };
		}
	}

	public class GUI
	{
		public delegate void WindowFunction(int id);

		static GUISkin _skin;

		public static GUISkin skin
		{
			get { return _skin ?? (_skin = new GUISkin("builtin skin")); }
			set { _skin = value; }
		}

		public static Color color { get; set; } = Color.white;

		public static void DrawTexture(Rect position, Texture image) { Runtime.Draw("texture", position, image == null ? "" : image.name, ""); }

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Runtime.Draw("button", position, text, style.name);
			return Runtime.GuiClick(position);
		}

		public static bool Button(Rect position, string text) { return Button(position, text, skin.button); }

		public static void Label(Rect position, string text, GUIStyle style) { Runtime.Draw("label", position, text, style.name); }

		public static void Box(Rect position, string text, GUIStyle style) { Runtime.Draw("box", position, text, style.name); }

		/// <summary>Draws the window and its contents, which place themselves inside its rect.</summary>
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
		{
			Runtime.Draw("window", clientRect, text, style.name);
			Vector2 saved = Runtime.guiOffset;
			Runtime.guiOffset = new Vector2(saved.x + clientRect.x, saved.y + clientRect.y);
			Runtime.inWindow = true;
			try { func(id); }
			finally { Runtime.guiOffset = saved; Runtime.inWindow = false; }
			return clientRect;
		}
	}
}

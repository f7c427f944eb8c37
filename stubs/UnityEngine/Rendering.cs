// Stand-in for the Unity engine: renderers, materials, textures, fonts, text, particles, the
// camera (orthographic or in perspective, as Unity's) and logging. Nothing is drawn; art is a blank
// placeholder with the sizes the code reads.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class Renderer : Component
	{
		bool _enabled = true;
		Material _material;
		bool ownMaterial;

		public bool enabled { get { return _enabled; } set { _enabled = value; } }

		/// <summary>The first read gives the renderer its own copy of the material it was given.</summary>
		public Material material
		{
			get
			{
				if (!ownMaterial && _material != null)
				{
					_material = (Material)_material.CloneAsset();
					ownMaterial = true;
				}
				return _material;
			}
			set
			{
				_material = value;
				ownMaterial = false;
			}
		}

		internal override Component CloneComponent()
		{
			Renderer copy = (Renderer)base.CloneComponent();
			copy.ownMaterial = false;
			return copy;
		}

		/// <summary>The world box of the mesh (or of the text, for a TextMesh).</summary>
		public Bounds bounds
		{
			get
			{
				Transform t = transform;
				return new Bounds(t.position, Runtime.WorldExtent(t.rotation, Vector3.Scale(t.lossyScale, MeshSize)));
			}
		}

		internal Vector3 MeshSize
		{
			get
			{
				TextMesh text = GetComponent<TextMesh>();
				return text != null && meshSize == Vector3.zero ? text.Size : meshSize;
			}
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public partial class Material : Object
	{
		readonly Dictionary<string, object> properties = new Dictionary<string, object>();
		Shader _shader;

		public Shader shader { set { _shader = value; } }

		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return Get<Texture>("_MainTex", null); } }

		public void SetColor(string propertyName, Color color) { properties[propertyName] = color; }
		public Color GetColor(string propertyName) { return Get(propertyName, Color.white); }
		public void SetTexture(string propertyName, Texture texture) { properties[propertyName] = texture; }
		public void SetTextureOffset(string propertyName, Vector2 offset) { properties[propertyName + "_ST.offset"] = offset; }
		public Vector2 GetTextureOffset(string propertyName) { return Get(propertyName + "_ST.offset", Vector2.zero); }
		public void SetTextureScale(string propertyName, Vector2 scale) { properties[propertyName + "_ST.scale"] = scale; }

		T Get<T>(string key, T otherwise)
		{
			object v;
			return properties.TryGetValue(key, out v) && v is T ? (T)v : otherwise;
		}

		internal override Object CloneAsset()
		{
			Material copy = new Material(name, mainTexture);
			foreach (KeyValuePair<string, object> p in properties) copy.properties[p.Key] = p.Value;
			copy._shader = _shader;
			return copy;
		}
	}

	public class Shader : Object
	{
		static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

		public static Shader Find(string name)
		{
			Shader s;
			if (!shaders.TryGetValue(name, out s))
			{
				s = new Shader();
				s.name = name;
				shaders[name] = s;
			}
			return s;
		}
	}

	public partial class Texture : Object
	{
		int _width, _height;

		public virtual int width { get { return _width; } set { _width = value; } }
		public virtual int height { get { return _height; } set { _height = value; } }
	}

	public partial class Font : Object
	{
		public Material material { get; set; }
	}

	public class TextMesh : Component
	{
		public string text { get; set; }
		public Font font { get; set; }
		public float characterSize { get; set; } = 1f;
		public TextAnchor anchor { get; set; }

		/// <summary>A plain measure of the text: half a unit per character, one unit high.</summary>
		internal Vector3 Size
		{
			get { return new Vector3((text ?? "").Length * 0.5f * characterSize, characterSize, 0f); }
		}
	}

	public class GUIText : Behaviour
	{
		public string text { get; set; }
		public Material material { get; set; }
		public Font font { get; set; }
	}

	public class ParticleEmitter : Component
	{
		public bool emit { get; set; } = true;
		public float maxEnergy { get; set; } = 1f;
	}

	public static class RenderSettings
	{
		public static Color ambientLight { get; set; } = new Color(0.2f, 0.2f, 0.2f, 1f);
	}

	public class Camera : Behaviour
	{
		float _orthographicSize = 5f;

		/// <summary>The first enabled camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Runtime.scene)
				{
					if (go.destroyed || go.tag != "MainCamera" || !go.ActiveInHierarchy) continue;
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}

		public static Camera mainCamera { get { return main; } }

		public float orthographicSize { get { return _orthographicSize; } set { _orthographicSize = value; } }
		/// <summary>False, as Unity starts a camera: in perspective, fieldOfView high.</summary>
		public bool orthographic { get; set; }
		/// <summary>The vertical field of view in degrees, for a perspective camera.</summary>
		public float fieldOfView { get; set; } = 60f;

		/// <summary>A ray from the screen point: along the view (orthographic) or from the camera through it.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float unit = Unit(1f);
			Vector3 across = Axis(1f, 0f, 0f) * ((position.x - Screen.width * 0.5f) * unit) + Axis(0f, 1f, 0f) * ((position.y - Screen.height * 0.5f) * unit);
			Vector3 forward = Axis(0f, 0f, 1f);
			return orthographic ? new Ray(transform.position + across, forward) : new Ray(transform.position, forward + across);
		}

		/// <summary>World units a screen pixel spans at that depth in front of the camera.</summary>
		internal float Unit(float depth)
		{
			return 2f * (orthographic ? _orthographicSize : depth * (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad)) / Screen.height;
		}

		/// <summary>The camera's screen axis (x right, y up, z its view) in the world.</summary>
		internal Vector3 Axis(float x, float y, float z) { return Quaternion.Rotate(transform.rotation, new Vector3(x, y, z)); }
	}

	public static class Gizmos
	{
		public static Color color { set { } }
		public static void DrawLine(Vector3 from, Vector3 to) { }
	}

	public static class Debug
	{
		public static void Log(object message) { Runtime.Log(message == null ? "Null" : message.ToString()); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}
}

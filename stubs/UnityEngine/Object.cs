// Stand-in for the Unity engine: the object model (Object, GameObject, Component, Transform,
// Behaviour, MonoBehaviour). Destroy is deferred to the end of the frame, and a destroyed Object
// equals null, as in Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		internal bool isAsset;
		string _name = "";

		public string name { get { return GetName(); } set { SetName(value); } }

		internal virtual string GetName() { return _name; }
		internal virtual void SetName(string value) { _name = value; }

		/// <summary>Clones an asset that is not a GameObject (a Font or a Material, say).</summary>
		internal virtual Object CloneAsset()
		{
			Object copy = (Object)MemberwiseClone();
			copy.isAsset = false;
			copy.destroyed = false;
			return copy;
		}

		public static Object Instantiate(Object original) { return Runtime.Instantiate(original, null, null); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Runtime.Instantiate(original, position, rotation);
		}

		public static void Destroy(Object obj) { Runtime.Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { Runtime.Destroy(obj, t); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target is Component ? ((Component)target).gameObject : null);
			// This marks the root of any object passed in, so a child keeps its whole hierarchy.
			// Unity applies DontDestroyOnLoad only to a root GameObject, or a component on one,
			// and only warns for a child.
			if (go != null) go.transform.Root.gameObject.keep = true;
		}

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			if ((object)a == null || (object)b == null) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		/// <summary>
		/// Equals compares references only, so a destroyed object never equals null here. Unity's
		/// Equals compares the way its == does, so a destroyed object equals null there too.
		/// </summary>
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		/// <summary>
		/// Only the short type name follows the name here, as in "Cube (GameObject)". Unity writes
		/// the full type name, as in "Cube (UnityEngine.GameObject)".
		/// </summary>
		public override string ToString() { return name + " (" + GetType().Name + ")"; }
	}

	public class Component : Object
	{
		internal GameObject owner;

		internal override string GetName() { return owner.name; }
		internal override void SetName(string value) { owner.name = value; }

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }

		/// <summary>Called when the component joins its GameObject, before any message.</summary>
		internal virtual void Attached() { }

		/// <summary>The copy that Instantiate puts on the clone.</summary>
		internal virtual Component CloneComponent()
		{
			Component copy = (Component)MemberwiseClone();
			copy.isAsset = false;
			copy.destroyed = false;
			MonoBehaviour mb = copy as MonoBehaviour;
			if (mb != null) mb.awoken = mb.started = false;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		bool _enabled = true;

		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value) return;
				_enabled = value;
				Runtime.EnabledChanged(this);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public static void print(object message) { Debug.Log(message); }
	}

	public sealed partial class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool keep;
		Transform _transform;
		string _tag = "Untagged";
		int _layer;

		internal GameObject(string name, bool asset)
		{
			this.name = name;
			isAsset = asset;
			_transform = new Transform();
			_transform.owner = this;
			components.Add(_transform);
			if (!asset) Runtime.scene.Add(this);
		}

		public Transform transform { get { return _transform; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public int layer { get { return _layer; } set { _layer = value; } }
		public string tag { get { return _tag; } set { _tag = value; } }

		/// <summary>Unity 4's obsolete flag: sets the object's own active state.</summary>
		public bool active
		{
			get { return ActiveInHierarchy; }
			set
			{
				if (activeSelf == value) return;
				activeSelf = value;
				Runtime.ActiveChanged(this);
			}
		}

		internal bool ActiveInHierarchy
		{
			get
			{
				for (Transform t = _transform; t != null; t = t.parent)
					if (!t.owner.activeSelf) return false;
				return true;
			}
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T && !c.destroyed) return (T)c;
			return null;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)Runtime.AddComponent(this, typeof(T));
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> found = new List<T>();
			Collect(_transform, found, true);
			return found.ToArray();
		}

		/// <summary>The scripts that this object's active state switches: its own and its active children's.</summary>
		internal List<MonoBehaviour> ScriptsBelow()
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			Collect(_transform, found, false);
			return found;
		}

		/// <summary>The components of t and its active children (of t itself only while active, with self).</summary>
		static void Collect<T>(Transform t, List<T> found, bool self) where T : Component
		{
			if (self && !t.owner.activeSelf) return;
			foreach (Component c in t.owner.components)
				if (c is T && !c.destroyed) found.Add((T)c);
			foreach (Transform child in t.children) Collect(child, found, true);
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Runtime.scene)
				if (!go.destroyed && go.name == name && go.ActiveInHierarchy) return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in Runtime.scene)
				if (!go.destroyed && go.tag == tag && go.ActiveInHierarchy) found.Add(go);
			return found.ToArray();
		}
	}

	/// <summary>
	/// Position, rotation and scale, kept local to the parent so that children follow it.
	/// </summary>
	public class Transform : Component
	{
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;
		Vector3 _localScale = new Vector3(1f, 1f, 1f);
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			get { return _parent == null ? localPosition : _parent.TransformPoint(localPosition); }
			set { localPosition = _parent == null ? value : _parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return _parent == null ? localRotation : Quaternion.Mul(_parent.rotation, localRotation); }
			set { localRotation = _parent == null ? value : Quaternion.Mul(Quaternion.Inverse(_parent.rotation), value); }
		}

		public Vector3 localScale { get { return _localScale; } set { _localScale = value; } }

		internal Vector3 lossyScale
		{
			get { return _parent == null ? _localScale : Vector3.Scale(_parent.lossyScale, _localScale); }
		}

		/// <summary>Setting the parent keeps the world position, rotation and scale.</summary>
		public Transform parent
		{
			get { return _parent; }
			set { SetParent(value, true); }
		}

		internal void SetParent(Transform value, bool keepWorld)
		{
			Vector3 pos = position, scale = lossyScale;
			Quaternion rot = rotation;
			if (_parent != null) _parent.children.Remove(this);
			_parent = value;
			if (_parent != null) _parent.children.Add(this);
			if (!keepWorld) return;
			position = pos;
			rotation = rot;
			if (_parent != null)
			{
				Vector3 p = _parent.lossyScale;
				scale = new Vector3(p.x == 0 ? 0 : scale.x / p.x, p.y == 0 ? 0 : scale.y / p.y, p.z == 0 ? 0 : scale.z / p.z);
			}
			_localScale = scale;
		}

		internal Transform Root { get { return _parent == null ? this : _parent.Root; } }

		internal Vector3 TransformPoint(Vector3 local)
		{
			return position + Quaternion.Rotate(rotation, Vector3.Scale(lossyScale, local));
		}

		internal Vector3 InverseTransformPoint(Vector3 world)
		{
			Vector3 v = Quaternion.Rotate(Quaternion.Inverse(rotation), world - position), s = lossyScale;
			return new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
		}

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(Vector3 translation) { position += Quaternion.Rotate(rotation, translation); }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
		/// <summary>Moves along the world's axes, or the object's own ones.</summary>
		public void Translate(Vector3 translation, Space relativeTo) { if (relativeTo == Space.World) position += translation; else Translate(translation); }

		/// <summary>Turns about the object's own axes.</summary>
		public void Rotate(Vector3 eulerAngles) { localRotation = Quaternion.Mul(localRotation, Quaternion.Euler(eulerAngles)); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

		/// <summary>A direct child by name, or null.</summary>
		public Transform FindChild(string name)
		{
			foreach (Transform child in children)
				if (!child.owner.destroyed && child.owner.name == name) return child;
			return null;
		}
	}
}

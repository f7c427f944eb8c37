// Stand-in for the Unity engine: the runtime behind the engine types. It keeps the scene, wakes
// and starts scripts, finds their messages by name, runs the player loop and the physics step,
// destroys at the end of the frame and loads scenes through the host's builder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Frame drives each run: it advances the clocks by a fixed step, starts awoken scripts, sends
	/// Update, resumes coroutines and downloads, starts scripts again, then moves bodies and
	/// reports contacts. After that it sends LateUpdate and OnGUI, empties the due part of the
	/// destroy queue, performs queued loads and, once quitting is set, sends OnApplicationQuit and
	/// blocks later frames. State is shared through the static lists. toWake holds scripts made
	/// while the builder runs, so Load wakes them only after the whole scene exists. contacts keeps
	/// the previous step's pairs so that enter, stay and exit can be told apart, and Reset clears
	/// all of this between runs. Unlike Unity, frame time here is always step scaled by
	/// Time.timeScale, each frame has exactly one physics step, and Frame sends no FixedUpdate.
	/// </summary>
	internal static class Runtime
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static float time, deltaTime, realTime, step = 0.02f;
		internal static int frameCount, loadedLevel = -1;
		internal static readonly List<KeyValuePair<int, bool>> loads = new List<KeyValuePair<int, bool>>();
		internal static string dataPath = ".", serverFolder = ".";
		internal static SystemLanguage language = SystemLanguage.English;
		internal static bool quitting, quit, echo;
		internal static readonly List<WWW> downloads = new List<WWW>();
		internal static Vector2 guiOffset;
		internal static readonly List<Player.Drawing> drawn = new List<Player.Drawing>();
		internal static readonly List<string> logs = new List<string>(), errors = new List<string>();
		internal static Action<int> builder;

		static bool building, clickUsed;
		internal static bool inWindow;
		static readonly List<Rect> windows = new List<Rect>();
		static readonly List<MonoBehaviour> toWake = new List<MonoBehaviour>();
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly List<KeyValuePair<MonoBehaviour, IEnumerator>> coroutines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
		static Dictionary<Pair, bool> contacts = new Dictionary<Pair, bool>();
		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

		struct Pair : IEquatable<Pair>
		{
			internal Collider a, b;
			public bool Equals(Pair o) { return ReferenceEquals(a, o.a) && ReferenceEquals(b, o.b); }
			public override int GetHashCode() { return a.GetHashCode() * 31 + b.GetHashCode(); }
		}

		// ---- logging ----

		internal static void Log(string message)
		{
			logs.Add(message);
			if (echo) Console.WriteLine("[log] " + message);
		}

		static void Error(object where, string message, Exception e)
		{
			string text = e.GetType().Name + ": " + e.Message + " (in " + where + "." + message + ")\n" + e.StackTrace;
			errors.Add(text);
			if (echo) Console.Error.WriteLine("[error] " + text);
		}

		// ---- messages ----

		static MethodInfo Method(Type type, string name)
		{
			KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, name);
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (candidate.Name == name && candidate.GetParameters().Length <= 1) { m = candidate; break; }
			methods[key] = m;
			return m;
		}

		/// <summary>Calls the script's method of that name, if it has one; an exception is logged, as in Unity.</summary>
		internal static object Send(MonoBehaviour mb, string name, object arg = null)
		{
			MethodInfo m = Method(mb.GetType(), name);
			if (m == null) return null;
			try { return m.Invoke(mb, m.GetParameters().Length == 0 ? null : new object[] { arg }); }
			catch (TargetInvocationException e) { Error(mb.GetType().Name, name, e.InnerException); }
			catch (ArgumentException e) { Error(mb.GetType().Name, name, e); }
			return null;
		}

		internal static void SendToObject(GameObject go, string name, object arg)
		{
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb.destroyed && mb.awoken) Send(mb, name, arg);
			}
		}

		static void Wake(MonoBehaviour mb)
		{
			if (mb.awoken || mb.destroyed) return;
			mb.awoken = true;
			Send(mb, "Awake");
			if (mb.enabled && !mb.destroyed) Send(mb, "OnEnable");
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in scene.ToArray())
			{
				if (go.destroyed || !go.ActiveInHierarchy) continue;
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour && !c.destroyed) list.Add((MonoBehaviour)c);
			}
			return list;
		}

		static bool Live(MonoBehaviour mb)
		{
			return !mb.destroyed && !mb.owner.destroyed && mb.enabled && mb.owner.ActiveInHierarchy;
		}

		// ---- objects ----

		internal static Component AddComponent(GameObject go, Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.owner = go;
			c.isAsset = go.isAsset;
			go.components.Add(c);
			c.Attached();
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && !go.isAsset)
			{
				if (building) toWake.Add(mb);
				else if (go.ActiveInHierarchy) Wake(mb);
			}
			return c;
		}

		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			if ((object)original == null || original.destroyed)
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
			if (source == null) return original.CloneAsset();
			Dictionary<object, object> map = new Dictionary<object, object>();
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			GameObject copy = CloneTree(source, null, map, scripts);
			copy.name = source.name + "(Clone)";
			copy.transform.localPosition = position ?? source.transform.position;
			copy.transform.localRotation = rotation ?? source.transform.rotation;
			copy.transform.localScale = source.transform.lossyScale;
			foreach (MonoBehaviour mb in scripts) Remap(mb, map);
			foreach (MonoBehaviour mb in scripts)
			{
				if (building) toWake.Add(mb);
				else if (mb.owner.ActiveInHierarchy) Wake(mb);
			}
			return (Object)map[original];
		}

		static GameObject CloneTree(GameObject source, GameObject parent, Dictionary<object, object> map, List<MonoBehaviour> scripts)
		{
			GameObject go = new GameObject(source.name, false);
			go.tag = source.tag;
			go.layer = source.layer;
			go.activeSelf = source.activeSelf;
			map[source] = go;
			map[source.transform] = go.transform;
			if (parent != null) go.transform.SetParent(parent.transform, false);
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			go.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component copy = c.CloneComponent();
				copy.owner = go;
				go.components.Add(copy);
				map[c] = copy;
				if (copy is MonoBehaviour) scripts.Add((MonoBehaviour)copy);
			}
			foreach (Transform child in source.transform.children.ToArray())
				CloneTree(child.owner, go, map, scripts);
			return go;
		}

		/// <summary>A clone's references into its own original point at the clone's parts instead.</summary>
		static void Remap(MonoBehaviour mb, Dictionary<object, object> map)
		{
			for (Type t = mb.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(mb), to;
					// Fields holding Object arrays are remapped, but List fields are not, whereas
					// Unity also remaps references held in serialized lists.
					if (v is Object && map.TryGetValue(v, out to)) f.SetValue(mb, to);
					else if (v is Object[])
					{
						Array a = (Array)((Array)v).Clone();
						for (int i = 0; i < a.Length; i++)
							if (a.GetValue(i) != null && map.TryGetValue(a.GetValue(i), out to)) a.SetValue(to, i);
						f.SetValue(mb, a);
					}
				}
		}

		internal static void Destroy(Object obj, float delay)
		{
			if ((object)obj == null) return;
			destroyQueue.Add(new KeyValuePair<Object, float>(obj, time + delay));
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.owner);
				foreach (Component c in go.components.ToArray()) DestroyComponent(c);
				go.destroyed = true;
				go.transform.destroyed = true;
				scene.Remove(go);
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			}
			else if (obj is Component)
			{
				if (!(obj is Transform))
				{
					DestroyComponent((Component)obj);
					((Component)obj).owner.components.Remove((Component)obj);
				}
			}
			else obj.destroyed = true;
		}

		static void DestroyComponent(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			// On destruction a script gets only OnDisable from this method; Unity also sends
			// OnDestroy to a script that was awoken.
			if (mb != null && mb.awoken && Live(mb)) Send(mb, "OnDisable");
			c.destroyed = true;
		}

		/// <summary>A script switched off while its scene is built wakes with the others, after the build.</summary>
		internal static void EnabledChanged(Behaviour b)
		{
			MonoBehaviour mb = b as MonoBehaviour;
			if (mb == null || mb.isAsset || !mb.owner.ActiveInHierarchy || (building && !mb.awoken)) return;
			if (!mb.awoken) Wake(mb);
			else Send(mb, b.enabled ? "OnEnable" : "OnDisable");
		}

		internal static void ActiveChanged(GameObject go)
		{
			if (go.isAsset) return;
			bool on = go.ActiveInHierarchy;
			foreach (MonoBehaviour mb in go.ScriptsBelow())
			{
				if (on && !mb.awoken) Wake(mb);
				else if (mb.awoken && mb.enabled) Send(mb, on ? "OnEnable" : "OnDisable");
			}
		}

		internal static void RequestLoad(int level, bool additive)
		{
			if (!additive) loads.Clear();
			loads.Add(new KeyValuePair<int, bool>(level, additive));
		}

		/// <summary>Replaces the scene (but kept objects) with scene level, or adds it to the scene.</summary>
		internal static void Load(int level, bool additive)
		{
			if (!additive)
			{
				foreach (GameObject go in scene.ToArray())
					if (!go.destroyed && go.transform.parent == null && !go.keep) DestroyNow(go);
				contacts.Clear();
				loadedLevel = level;
			}
			building = true;
			toWake.Clear();
			try { if (builder != null) builder(level); }
			catch (Exception e) { Error("scene " + level, "build", e); }
			finally { building = false; }
			foreach (MonoBehaviour mb in toWake.ToArray())
				if (!mb.destroyed && mb.owner.ActiveInHierarchy) Wake(mb);
			toWake.Clear();
		}

		/// <summary>A new run: an empty scene, time at zero, nothing queued, the engine's defaults.</summary>
		internal static void Reset()
		{
			foreach (GameObject go in scene.ToArray()) { go.destroyed = true; foreach (Component c in go.components) c.destroyed = true; }
			scene.Clear();
			loads.Clear(); downloads.Clear(); destroyQueue.Clear(); coroutines.Clear(); toWake.Clear();
			contacts = new Dictionary<Pair, bool>();
			logs.Clear(); errors.Clear(); drawn.Clear();
			time = deltaTime = realTime = 0f;
			frameCount = 0;
			loadedLevel = -1;
			quitting = quit = false;
			language = SystemLanguage.English;
			Time.timeScale = 1f;
			Physics.gravity = new Vector3(0f, -9.81f, 0f);
			Input.mouse = Vector3.zero;
			for (int i = 0; i < 3; i++) Input.held[i] = Input.down[i] = Input.up[i] = false;
			Input.keysDown.Clear();
			Input.touchList = new Touch[0];
			Screen.w = 1024; Screen.h = 768; Screen.cursor = true; Screen.fullScreen = true;
			GUI.skin = null;
			GUI.color = Color.white;
		}

		// ---- the player loop ----

		internal static void Frame()
		{
			if (quit) return;
			frameCount++;
			deltaTime = step * Time.timeScale;
			time += deltaTime;
			realTime += step;

			StartPending();
			Dispatch("Update");
			foreach (KeyValuePair<MonoBehaviour, IEnumerator> c in coroutines.ToArray())
			{
				WWW w = c.Value.Current as WWW;
				// Any yielded value other than an unfinished WWW resumes on the next frame, so a
				// yielded WaitForSeconds, for instance, would not delay as it does in Unity.
				if (c.Key.destroyed || (w != null && !w.isDone)) continue;
				if (!Resume(c.Key, c.Value)) coroutines.Remove(c);
			}
			coroutines.RemoveAll(c => c.Key.destroyed);
			foreach (WWW w in downloads.ToArray())
				if (w.Step()) downloads.Remove(w);
			StartPending(); // as in Unity, a script made in Update starts before its first physics step
			PhysicsStep();
			Dispatch("LateUpdate");
			windows.Clear();
			foreach (Player.Drawing d in drawn) if (d.Kind == "window") windows.Add(d.Rect);
			drawn.Clear();
			guiOffset = Vector2.zero;
			clickUsed = false;
			Dispatch("OnGUI");

			foreach (KeyValuePair<Object, float> d in destroyQueue.ToArray())
				if (d.Value <= time)
				{
					destroyQueue.Remove(d);
					DestroyNow(d.Key);
				}
			while (loads.Count > 0)
			{
				KeyValuePair<int, bool> load = loads[0];
				loads.RemoveAt(0);
				Load(load.Key, load.Value);
			}
			if (quitting)
			{
				foreach (MonoBehaviour mb in Behaviours()) if (mb.awoken) Send(mb, "OnApplicationQuit");
				quit = true;
			}
		}

		static void StartPending()
		{
			foreach (MonoBehaviour mb in Behaviours())
			{
				if (!mb.awoken || mb.started || !Live(mb)) continue;
				mb.started = true;
				IEnumerator routine = Send(mb, "Start") as IEnumerator;
				if (routine != null && Resume(mb, routine)) coroutines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(mb, routine));
			}
		}

		static bool Resume(MonoBehaviour mb, IEnumerator routine)
		{
			try { return routine.MoveNext(); }
			catch (Exception e) { Error(mb.GetType().Name, "coroutine", e); return false; }
		}

		static void Dispatch(string message)
		{
			foreach (MonoBehaviour mb in Behaviours())
				if (mb.started && Live(mb)) Send(mb, message);
		}

		// ---- GUI ----

		internal static void Draw(string kind, Rect r, string text, string style)
		{
			drawn.Add(new Player.Drawing(kind, new Rect(r.x + guiOffset.x, r.y + guiOffset.y, r.width, r.height), text, style));
		}

		/// <summary>A window is on top: a click inside one (as drawn last frame) is for its controls only.</summary>
		internal static bool GuiClick(Rect r)
		{
			if (clickUsed || !Input.up[0]) return false;
			Rect at = new Rect(r.x + guiOffset.x, r.y + guiOffset.y, r.width, r.height);
			Vector2 point = new Vector2(Input.mouse.x, Screen.height - Input.mouse.y);
			if (!at.Contains(point) || (!inWindow && windows.Exists(w => w.Contains(point)))) return false;
			clickUsed = true;
			return true;
		}

		// ---- physics ----

		/// <summary>The size of the world box around a box of this size turned by rotation.</summary>
		internal static Vector3 WorldExtent(Quaternion rotation, Vector3 size)
		{
			Vector3 result = Vector3.zero;
			for (int j = 0; j < 3; j++)
			{
				Vector3 axis = new Vector3(j == 0 ? 1 : 0, j == 1 ? 1 : 0, j == 2 ? 1 : 0);
				Vector3 turned = Quaternion.Rotate(rotation, axis) * Math.Abs(size[j]);
				result += new Vector3(Math.Abs(turned.x), Math.Abs(turned.y), Math.Abs(turned.z));
			}
			return result;
		}

		internal static Bounds WorldBounds(Collider c)
		{
			Transform t = c.transform;
			return new Bounds(t.position, WorldExtent(t.rotation, Vector3.Scale(t.lossyScale, c.LocalSize)));
		}

		internal static List<Collider> Colliders()
		{
			List<Collider> list = new List<Collider>();
			foreach (GameObject go in scene)
			{
				if (go.destroyed || !go.ActiveInHierarchy) continue;
				foreach (Component c in go.components)
					if (c is Collider && !c.destroyed && ((Collider)c).enabled) list.Add((Collider)c);
			}
			return list;
		}

		/// <summary>What a hit or a contact reports: the collider's rigidbody, else the collider.</summary>
		static Transform Owner(Collider c)
		{
			Rigidbody r = c.AttachedRigidbody;
			return r != null ? r.transform : c.transform;
		}

		/// <summary>The nearest enabled box along the ray, leaving out boxes the ray starts in.</summary>
		internal static bool Raycast(Vector3 origin, Vector3 direction, float distance, out RaycastHit hit)
		{
			hit = new RaycastHit();
			Vector3 dir = direction.normalized;
			float best = float.PositiveInfinity;
			Collider found = null;
			foreach (Collider c in Colliders())
			{
				if (c.gameObject.layer == 2) continue;
				Quaternion inv = Quaternion.Inverse(c.transform.rotation);
				Vector3 o = Quaternion.Rotate(inv, origin - c.transform.position), d = Quaternion.Rotate(inv, dir);
				// Every collider is treated as a box of LocalSize turned with its transform,
				// unlike Unity, which tests the collider's real shape, such as a sphere or
				// capsule.
				Vector3 half = Vector3.Scale(c.transform.lossyScale, c.LocalSize) * 0.5f;
				float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
				bool inside = true, miss = false;
				for (int i = 0; i < 3 && !miss; i++)
				{
					float h = Math.Max(Math.Abs(half[i]), 1e-4f);
					if (Math.Abs(o[i]) > h) inside = false;
					if (Math.Abs(d[i]) < 1e-9f)
					{
						if (Math.Abs(o[i]) > h) miss = true;
						continue;
					}
					float t1 = (-h - o[i]) / d[i], t2 = (h - o[i]) / d[i];
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (miss || inside || enter > exit || enter < 0 || enter > distance || enter >= best) continue;
				best = enter;
				found = c;
			}
			if (found == null) return false;
			hit = new RaycastHit(Owner(found), best);
			return true;
		}

		static void PhysicsStep()
		{
			float dt = deltaTime;
			foreach (GameObject go in scene.ToArray())
			{
				if (go.destroyed || !go.ActiveInHierarchy) continue;
				Rigidbody r = go.GetComponent<Rigidbody>();
				if (r == null || r.kinematic) continue;
				Vector3 v = r.velocity + r.force * dt;
				r.force = Vector3.zero;
				if (r.gravityOn) v += Physics.gravity * dt;
				v *= 1f / (1f + r.drag * dt);
				r.velocity = v;
				go.transform.position += v * dt;
			}

			List<Collider> colliders = Colliders();
			Dictionary<Pair, bool> now = new Dictionary<Pair, bool>();
			foreach (Collider a in colliders)
			{
				Rigidbody ra = a.AttachedRigidbody;
				if (ra == null) continue;
				foreach (Collider b in colliders)
				{
					if (ReferenceEquals(a, b)) continue;
					Rigidbody rb = b.AttachedRigidbody;
					if (ReferenceEquals(ra, rb)) continue;
					Pair key = rb != null && b.GetHashCode() < a.GetHashCode() ? new Pair { a = b, b = a } : new Pair { a = a, b = b };
					if (now.ContainsKey(key)) continue;
					bool trigger = a.isTrigger || b.isTrigger;
					if (trigger ? Overlap(a, b) > 0f : Touch(a, ra, b, rb)) now[key] = trigger;
				}
			}
			foreach (KeyValuePair<Pair, bool> c in now)
				if (!contacts.ContainsKey(c.Key)) Contact(c.Key, c.Value, "Enter");
			foreach (KeyValuePair<Pair, bool> c in now) Contact(c.Key, c.Value, "Stay");
			foreach (KeyValuePair<Pair, bool> c in contacts)
				if (!now.ContainsKey(c.Key) && !c.Key.a.destroyed && !c.Key.b.destroyed) Contact(c.Key, c.Value, "Exit");
			contacts = now;
		}

		/// <summary>The smallest overlap of the two world boxes over the three axes (negative when apart).</summary>
		static float Overlap(Collider a, Collider b)
		{
			Bounds x = WorldBounds(a), y = WorldBounds(b);
			float least = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
				least = Math.Min(least, Math.Min(x.max[i], y.max[i]) - Math.Max(x.min[i], y.min[i]));
			return least;
		}

		/// <summary>Pushes the moving body out of a solid box along the shallowest axis; where neither moves (kinematic or static), no contact, as in Unity.</summary>
		static bool Touch(Collider a, Rigidbody ra, Collider b, Rigidbody rb)
		{
			bool moveA = !ra.kinematic, moveB = rb != null && !rb.kinematic;
			if (!moveA && !moveB) return false;
			Bounds x = WorldBounds(a), y = WorldBounds(b);
			int axis = -1;
			float depth = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				float o = Math.Min(x.max[i], y.max[i]) - Math.Max(x.min[i], y.min[i]);
				if (o < -1e-3f) return false;
				if (o < depth) { depth = o; axis = i; }
			}
			if (depth <= 0f) return true;
			// Resolution only shifts positions and zeroes the velocity component heading into the
			// other box; Unity's solver also applies bounciness and friction from physic
			// materials.
			float side = x.center[axis] >= y.center[axis] ? 1f : -1f;
			float share = moveA && moveB ? 0.5f : 1f;
			if (moveA) Push(ra, axis, side * depth * share);
			if (moveB) Push(rb, axis, -side * depth * share);
			return true;
		}

		static void Push(Rigidbody r, int axis, float by)
		{
			Vector3 p = r.transform.position, v = r.velocity;
			p[axis] += by;
			r.transform.position = p;
			if (v[axis] * by < 0f) { v[axis] = 0f; r.velocity = v; }
		}

		static void Contact(Pair p, bool trigger, string phase)
		{
			Deliver(p.a, p.b, trigger, phase);
			Deliver(p.b, p.a, trigger, phase);
		}

		static void Deliver(Collider self, Collider other, bool trigger, string phase)
		{
			if (self.destroyed || other.destroyed) return;
			object arg = trigger ? (object)other : new Collision(Owner(other), other.gameObject);
			string message = (trigger ? "OnTrigger" : "OnCollision") + phase;
			SendToObject(self.gameObject, message, arg);
			Rigidbody r = self.AttachedRigidbody;
			if (r != null && r.gameObject != self.gameObject) SendToObject(r.gameObject, message, arg);
		}
	}
}

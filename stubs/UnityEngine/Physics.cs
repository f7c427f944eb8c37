// Stand-in for the Unity engine: rigidbodies, box colliders and ray casts. Not a physics engine:
// bodies integrate their velocity, overlapping boxes raise trigger and collision messages, and a
// solid box pushes a body out along the shallowest axis.
using System;

namespace UnityEngine
{
	public static class Physics
	{
		public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			return Runtime.Raycast(ray.origin, ray.direction, float.PositiveInfinity, out hitInfo);
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			return Runtime.Raycast(origin, direction, distance, out hitInfo);
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, float distance)
		{
			RaycastHit hit;
			return Runtime.Raycast(origin, direction, distance, out hit);
		}
	}

	public class Rigidbody : Component
	{
		internal Vector3 force;
		internal bool kinematic;
		internal bool gravityOn = true;

		public Vector3 velocity { get; set; }
		public bool useGravity { set { gravityOn = value; } }
		public float drag { get; set; }
		public bool isKinematic { set { kinematic = value; } }

		/// <summary>Taken into the velocity at the next physics step (a body of mass 1).</summary>
		public void AddForce(Vector3 force) { this.force += force; }
	}

	public partial class Collider : Component
	{
		bool _enabled = true;

		public bool enabled { get { return _enabled; } set { _enabled = value; } }

		/// <summary>The Rigidbody on this object or the nearest parent that has one.</summary>
		internal Rigidbody AttachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody r = t.owner.GetComponent<Rigidbody>();
					if (r != null) return r;
				}
				return null;
			}
		}

		internal virtual Vector3 LocalSize { get { return Vector3.zero; } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 size { get; set; } = new Vector3(1f, 1f, 1f);

		internal override Vector3 LocalSize { get { return size; } }

		/// <summary>As in Unity, a box added to an object with a mesh takes the mesh's size.</summary>
		internal override void Attached()
		{
			Renderer r = GetComponent<Renderer>();
			if (r != null && r.MeshSize != Vector3.zero) size = r.MeshSize;
		}
	}

	public class Collision
	{
		readonly Transform _transform;
		readonly GameObject _gameObject;

		/// <summary>transform: the other side's rigidbody or collider; gameObject: its collider's object.</summary>
		internal Collision(Transform transform, GameObject gameObject) { _transform = transform; _gameObject = gameObject; }

		public Transform transform { get { return _transform; } }
		public GameObject gameObject { get { return _gameObject; } }
	}
}

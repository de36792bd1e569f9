// Stand-in for the engine's physics: rigidbodies moved by their velocity each step, colliders with
// box bounds from their transform, rays against those bounds, and the navigation agent. Contacts are
// the host's to deliver (Engine.SendTo with a Collider or a Collision).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force, VelocityChange }

	[Flags]
	public enum RigidbodyConstraints { None = 0, FreezePositionY = 4, FreezeRotationY = 32, FreezeAll = 126 }

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public float mass = 1f, drag, angularDrag = 0.05f, maxAngularVelocity = 7f;
		public bool useGravity = true;
		public RigidbodyConstraints constraints;

		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		public void AddForce(Vector3 force, ForceMode mode)
		{
			switch (mode)
			{
				case ForceMode.Force: velocity += force / mass * Time.deltaTime; break;
				default: velocity += force; break;
			}
		}
		public void AddRelativeForce(Vector3 force) { AddForce(transform.TransformDirection(force)); }
		public void AddRelativeTorque(Vector3 torque) { angularVelocity += transform.TransformDirection(torque) / mass * Time.deltaTime; }

		/// <summary>
		/// Only velocity and angularVelocity move the body; Unity also applies gravity when
		/// useGravity is set, and drag, which this stub never reads.
		/// </summary>
		internal void Step(float dt)
		{
			if (constraints == RigidbodyConstraints.FreezeAll) return;
			if (angularVelocity.magnitude > maxAngularVelocity) angularVelocity = angularVelocity.normalized * maxAngularVelocity;
			Vector3 v = velocity;
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0f;
			transform.position += v * dt;
			Vector3 w = angularVelocity;
			if ((constraints & RigidbodyConstraints.FreezeRotationY) != 0) w.y = 0f;
			if (w.sqrMagnitude > 0f) transform.rotation = Quaternion.AngleAxis(w.magnitude * dt * Mathf.Rad2Deg, w) * transform.rotation;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
		internal bool isEnabled = true;
		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
		public Rigidbody attachedRigidbody { get { return GetComponent<Rigidbody>(); } }
		public Bounds bounds
		{
			get
			{
				// Every collider type gets a box made from the transform's position and absolute
				// lossy scale, so a sphere's radius or a mesh changes nothing; Unity's bounds
				// follow the collider's own shape, centre and size.
				Vector3 s = transform.lossyScale;
				return new Bounds(transform.position, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
			}
		}
	}

	public class BoxCollider : Collider { }
	public class SphereCollider : Collider { public float radius = 0.5f; }
	public class CapsuleCollider : Collider { public float radius = 0.5f; }
	public class MeshCollider : Collider { public Mesh sharedMesh, mesh; }
	public class Mesh : Object { }

	/// <summary>A contact as the host hands it to OnCollisionEnter/Stay/Exit.</summary>
	public class Collision
	{
		public Collision(Collider collider) { this.collider = collider; }
		public Collider collider { get; private set; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
	}

	public static class Physics
	{
		static readonly HashSet<int> ignoredLayers = new HashSet<int>();
		static readonly HashSet<Tuple<Collider, Collider>> ignoredPairs = new HashSet<Tuple<Collider, Collider>>();

		internal static void Reset() { ignoredLayers.Clear(); ignoredPairs.Clear(); }

		public static void IgnoreLayerCollision(int layer1, int layer2) { IgnoreLayerCollision(layer1, layer2, true); }
		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
		{
			foreach (int k in new[] { layer1 * 32 + layer2, layer2 * 32 + layer1 })
				if (ignore) ignoredLayers.Add(k); else ignoredLayers.Remove(k);
		}
		public static bool GetIgnoreLayerCollision(int layer1, int layer2) { return ignoredLayers.Contains(layer1 * 32 + layer2); }

		public static void IgnoreCollision(Collider a, Collider b) { IgnoreCollision(a, b, true); }
		public static void IgnoreCollision(Collider a, Collider b, bool ignore)
		{
			if (a == null || b == null) return;
			foreach (var k in new[] { Tuple.Create(a, b), Tuple.Create(b, a) })
				if (ignore) ignoredPairs.Add(k); else ignoredPairs.Remove(k);
		}
		public static bool GetIgnoreCollision(Collider a, Collider b) { return a != null && b != null && ignoredPairs.Contains(Tuple.Create(a, b)); }

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask)
		{
			return Raycast(new Ray(origin, direction), out hit, maxDistance, layerMask);
		}

		/// <summary>Tests the ray against active colliders' boxes, nearest first; triggers and colliders
		/// whose layer is out of the mask are passed through.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask)
		{
			hit = default(RaycastHit);
			float best = maxDistance;
			bool found = false;
			foreach (GameObject g in GameObject.Live)
				foreach (Collider c in g.components.OfType<Collider>())
				{
					// Triggers are always passed through here, while Unity's raycasts hit triggers
					// by default, as long as Physics.queriesHitTriggers stays on.
					if (!c.isEnabled || c.isTrigger || (layerMask & (1 << g.layer)) == 0) continue;
					float d;
					if (!Enter(ray, c.bounds, out d) || d > best) continue;
					best = d;
					found = true;
					hit = new RaycastHit { collider = c, point = ray.GetPoint(d) };
				}
			return found;
		}

		static bool Enter(Ray ray, Bounds b, out float distance)
		{
			float tmin = 0f, tmax = float.MaxValue;
			distance = 0f;
			for (int i = 0; i < 3; i++)
			{
				float o = i == 0 ? ray.origin.x : i == 1 ? ray.origin.y : ray.origin.z;
				float d = i == 0 ? ray.direction.x : i == 1 ? ray.direction.y : ray.direction.z;
				float lo = i == 0 ? b.min.x : i == 1 ? b.min.y : b.min.z;
				float hi = i == 0 ? b.max.x : i == 1 ? b.max.y : b.max.z;
				if (Math.Abs(d) < 1e-8f) { if (o < lo || o > hi) return false; continue; }
				float t1 = (lo - o) / d, t2 = (hi - o) / d;
				if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
				tmin = Math.Max(tmin, t1);
				tmax = Math.Min(tmax, t2);
				if (tmin > tmax) return false;
			}
			// With the origin inside a box, tmin stays 0 and the box is hit at distance 0; Unity's
			// raycast does not report a collider that the ray starts inside.
			distance = tmin;
			return true;
		}
	}

	/// <summary>Walks straight at its destination at its speed and stops at stoppingDistance.</summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f, stoppingDistance;
		Vector3 target;
		bool hasPath;
		public Vector3 velocity { get; private set; }
		public Vector3 destination { get { return target; } set { SetDestination(value); } }
		public float remainingDistance { get { return hasPath ? Vector3.Distance(transform.position, target) : 0f; } }
		public bool SetDestination(Vector3 target)
		{
			this.target = target;
			hasPath = true;
			return true;
		}
		internal void Step(float dt)
		{
			velocity = Vector3.zero;
			if (!hasPath || !isEnabled || remainingDistance <= stoppingDistance) return;
			Vector3 way = target - transform.position;
			velocity = way.normalized * speed;
			transform.position += Vector3.ClampMagnitude(velocity * dt, way.magnitude);
		}
	}
}

// Stand-in for the Unity engine: plain physics (box colliders, bodies that move by their
// velocity, trigger entry) and an orthographic camera looking down the y axis.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force, Impulse }

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Transform transform { get { return collider.transform; } }
	}

	/// <summary>The unit box scaled by its object's localScale, around its position.</summary>
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 min { get { return transform.position - Half (); } }
		public Vector3 max { get { return transform.position + Half (); } }

		Vector3 Half ()
		{
			Vector3 s = transform.localScale;
			return new Vector3 (Math.Abs (s.x), Math.Abs (s.y), Math.Abs (s.z)) / 2;
		}

		internal bool Overlaps (Collider other)
		{
			Vector3 a = min, b = max, c = other.min, d = other.max;
			return a.x < d.x && c.x < b.x && a.y < d.y && c.y < b.y && a.z < d.z && c.z < b.z;
		}

		internal float DistanceTo (Vector3 p)
		{
			Vector3 a = min, b = max;
			Vector3 nearest = new Vector3 (Math.Clamp (p.x, a.x, b.x), Math.Clamp (p.y, a.y, b.y), Math.Clamp (p.z, a.z, b.z));
			return Vector3.Distance (p, nearest);
		}
	}

	public class Rigidbody : Component
	{
		Vector3 currentVelocity;
		public Vector3 angularVelocity;
		public bool isKinematic;
		public float sleepVelocity, sleepAngularVelocity;
		bool sleeping;

		public Vector3 velocity { get { return currentVelocity; } set { currentVelocity = value; sleeping = false; } }

		public void Sleep ()
		{
			currentVelocity = angularVelocity = Vector3.zero;
			sleeping = true;
		}

		public bool IsSleeping () { return sleeping; }

		public void AddForce (Vector3 force, ForceMode mode = ForceMode.Force)
		{
			velocity = velocity + force * (mode == ForceMode.Impulse ? 1 : Time.fixedDeltaTime);
		}

		public void AddForce (float x, float y, float z, ForceMode mode) { AddForce (new Vector3 (x, y, z), mode); }

		public void AddTorque (Vector3 torque)
		{
			angularVelocity = angularVelocity + torque * Time.fixedDeltaTime;
			sleeping = false;
		}

		/// <summary>
		/// An impulse or force away from the centre, full at the centre and nothing at the radius.
		/// </summary>
		public void AddExplosionForce (float force, Vector3 position, float radius, float upwardsModifier, ForceMode mode)
		{
			Vector3 away = transform.position - position;
			if (away.magnitude < radius) AddForce (away.normalized * force * (1 - away.magnitude / radius), mode);
		}

		internal void Step (float seconds)
		{
			if (!isKinematic && !sleeping) transform.position = transform.position + currentVelocity * seconds;
		}
	}

	public static class Physics
	{
		/// <summary>Kept for the scripts; nothing here holds a body up, so it is not applied.</summary>
		public static Vector3 gravity = new Vector3 (0, -9.81f, 0);
		static HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>> ();

		static List<T> All<T> () where T : Component
		{
			List<T> found = new List<T> ();
			foreach (GameObject g in Engine.objects)
				if (g.active) foreach (Component c in g.components) if (c is T t) found.Add (t);
			return found;
		}

		/// <summary>The nearest collider that the ray passes through.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (Collider c in All<Collider> ()) {
				float enter = 0, exit = float.MaxValue;
				float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
				float[] lo = { c.min.x, c.min.y, c.min.z }, hi = { c.max.x, c.max.y, c.max.z };
				for (int i = 0; i < 3 && enter <= exit; i++) {
					if (d[i] == 0) {
						if (o[i] < lo[i] || o[i] > hi[i]) exit = -1;
						continue;
					}
					float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
					enter = Math.Max (enter, Math.Min (t1, t2));
					exit = Math.Min (exit, Math.Max (t1, t2));
				}
				if (enter <= exit && enter < hitInfo.distance) hitInfo = new RaycastHit { collider = c, distance = enter };
			}
			return hitInfo.collider != null;
		}

		public static Collider[] OverlapSphere (Vector3 position, float radius)
		{
			return All<Collider> ().FindAll (c => c.DistanceTo (position) <= radius).ToArray ();
		}

		public static bool CheckSphere (Vector3 position, float radius) { return OverlapSphere (position, radius).Length > 0; }

		/// <summary>
		/// One fixed step: awake bodies move by their velocity, then each object whose collider has
		/// come to overlap a trigger gets OnTriggerEnter with that trigger.
		/// </summary>
		internal static void Step (float seconds)
		{
			foreach (Rigidbody body in All<Rigidbody> ()) body.Step (seconds);
			List<Collider> colliders = All<Collider> ();
			HashSet<KeyValuePair<Collider, Collider>> now = new HashSet<KeyValuePair<Collider, Collider>> ();
			foreach (Collider c in colliders) {
				if (c.isTrigger) continue;
				foreach (Collider trigger in colliders) {
					if (!trigger.isTrigger || trigger.gameObject == c.gameObject || !c.Overlaps (trigger)) continue;
					KeyValuePair<Collider, Collider> pair = new KeyValuePair<Collider, Collider> (c, trigger);
					now.Add (pair);
					if (!touching.Contains (pair) && c) Engine.Send (c.gameObject, "OnTriggerEnter", trigger);
				}
			}
			touching = now;
		}
	}

	/// <summary>An orthographic camera looking down the y axis: screen x is world x, screen y world z.</summary>
	public class Camera : Component
	{
		public float orthographicSize = 5;

		public static Camera main {
			get {
				foreach (GameObject g in Engine.objects)
					if (g.active && g.GetComponent<Camera> () != null) return g.GetComponent<Camera> ();
				return null;
			}
		}

		float unit { get { return 2 * orthographicSize / Screen.height; } }

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3 (c.x + (position.x - Screen.width / 2f) * unit, c.y - position.z, c.z + (position.y - Screen.height / 2f) * unit);
		}

		public Vector3 WorldToScreenPoint (Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3 (Screen.width / 2f + (position.x - c.x) / unit, Screen.height / 2f + (position.z - c.z) / unit, c.y - position.y);
		}

		public Ray ScreenPointToRay (Vector3 position)
		{
			return new Ray (ScreenToWorldPoint (new Vector3 (position.x, position.y, 0)), Vector3.down);
		}
	}
}

// Stand-in for the Unity engine: objects, components and the scripts' base classes.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>False when the object is null or has been destroyed.</summary>
		public static implicit operator bool (Object o) { return o != null && !o.destroyed; }

		/// <summary>Destroys the object at the end of the frame in which t seconds have passed.</summary>
		public static void Destroy (Object obj, float t = 0) { Engine.Destroy (obj, t); }

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject g = target as GameObject ?? (target as Component).gameObject;
			g.kept = true;
		}

		/// <summary>Copies a GameObject with its components to a position and rotation.</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			if (!original) throw new ArgumentException ("The Object you want to instantiate is null.");
			// Only a GameObject can be copied here, where Unity also takes a component; children
			// are not copied, and each component is a shallow clone whose references still point
			// at the original's objects, where Unity copies the hierarchy and points such
			// references at the copy.
			GameObject source = (GameObject)original, copy = new GameObject (source.name + "(Clone)");
			copy.tag = source.tag;
			copy.activeSelf = source.activeSelf;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in source.components) {
				if (c is Transform) continue;
				Component clone = (Component)c.MemberwiseClone ();
				clone.gameObject = copy;
				if (clone is MonoBehaviour b) b.awoken = b.started = false;
				copy.components.Add (clone);
			}
			foreach (Component c in copy.components.ToArray ()) Engine.Added (c);
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool kept;
		internal bool activeSelf = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		/// <summary>Setting it true wakes its scripts: Awake the first time, then OnEnable.</summary>
		public bool active {
			get { return activeSelf; }
			set {
				if (activeSelf == value) return;
				activeSelf = value;
				// Switching an object off calls no OnDisable here, unlike Unity, which calls it on
				// each enabled script.
				if (value) foreach (Component c in components.ToArray ()) Engine.Added (c);
			}
		}

		public Component GetComponent (Type type)
		{
			foreach (Component c in components) if (type.IsInstanceOfType (c)) return c;
			return null;
		}

		public T GetComponent<T> () where T : Component { return (T)GetComponent (typeof (T)); }

		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			Engine.Added (c);
			return c;
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }

		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public AudioSource audio { get { return gameObject.audio; } }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled {
			get { return isEnabled; }
			set {
				if (isEnabled == value) return;
				isEnabled = value;
				// As with active, setting this false calls no OnDisable, unlike Unity.
				if (value) Engine.Added (this);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine (IEnumerator routine) { return Engine.StartCoroutine (this, routine); }
		public Coroutine StartCoroutine_Auto (IEnumerator routine) { return StartCoroutine (routine); }
		public static void print (object message) { Debug.Log (message); }
	}

	public sealed class Coroutine { }

	public sealed class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public enum Space { World, Self }

	/// <summary>
	/// Position, rotation and scale. Under a parent, position is the parent's position plus the
	/// local position; the parent's rotation and scale are not applied to it.
	/// </summary>
	public class Transform : Component
	{
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion localRotation = Quaternion.identity;

		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent {
			get { return parentTransform; }
			// Only the world position is kept: localRotation is left as it was, so the world
			// rotation changes, whereas Unity keeps the world rotation too.
			set { Vector3 p = position; parentTransform = value; position = p; }
		}

		public Vector3 position {
			get { return parentTransform != null ? parentTransform.position + localPosition : localPosition; }
			set { localPosition = parentTransform != null ? value - parentTransform.position : value; }
		}

		public Quaternion rotation {
			get { return parentTransform != null ? parentTransform.rotation * localRotation : localRotation; }
			set {
				Quaternion p = parentTransform != null ? parentTransform.rotation : Quaternion.identity;
				localRotation = new Quaternion (-p.x, -p.y, -p.z, p.w) * value;
			}
		}

		public void Rotate (float x, float y, float z, Space relativeTo = Space.Self)
		{
			if (relativeTo == Space.Self) localRotation = localRotation * Quaternion.Euler (x, y, z);
			else rotation = Quaternion.Euler (x, y, z) * rotation;
		}

		public void RotateAround (Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis (angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void LookAt (Transform target)
		{
			Vector3 toTarget = target.position - position;
			if (toTarget.sqrMagnitude > 0) rotation = Quaternion.LookRotation (toTarget, Vector3.up);
		}

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate (Vector3 translation) { position = position + rotation * translation; }
	}
}

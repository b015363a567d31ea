// Stand-in for the Unity engine (UnityEngine): objects, components, behaviours and transforms,
// in their plainest form. Unity can't be had here; this is not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static void Destroy (Object obj, float t = 0f)
		{
			Host.Destroy (obj, t);
		}

		public static implicit operator bool (Object obj)
		{
			return obj != null && !obj.destroyed;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			Host.objects.Add (this);
			transform = AddComponent<Transform> ();
		}

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			// Only activation is acted on; turning the object off sends nothing here, where Unity
			// calls OnDisable on its enabled behaviours.
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy)
				Host.Wake (this);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return (T)AddComponent (typeof (T));
		}

		internal Component AddComponent (Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes (typeof (RequireComponent), true))
			{
				if (GetComponent (r.type) == null)
					AddComponent (r.type);
			}
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			if (!Host.loading && activeInHierarchy)
				Host.Wake (c);
			return c;
		}

		internal Component GetComponent (Type type)
		{
			return components.Find (c => type.IsInstanceOfType (c));
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent (typeof (T));
		}

		public T[] GetComponents<T> () where T : Component
		{
			return components.OfType<T> ().ToArray ();
		}

		public T GetComponentInChildren<T> () where T : Component
		{
			// The object's own component is returned even when the object is inactive, where Unity
			// returns only components on active objects.
			T c = GetComponent<T> ();
			foreach (Transform child in transform.children)
			{
				if (c == null && child.gameObject.activeInHierarchy)
					c = child.gameObject.GetComponentInChildren<T> ();
			}
			return c;
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			GameObject[] found = FindGameObjectsWithTag (tag);
			return found.Length > 0 ? found[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			// An undefined tag gives an empty array here, and null from FindGameObjectWithTag,
			// unlike Unity, which throws.
			return Host.objects.FindAll (g => g.tag == tag && g.activeInHierarchy).ToArray ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool awoken;
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		public T GetComponentInChildren<T> () where T : Component
		{
			return gameObject.GetComponentInChildren<T> ();
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get { return on; }
			// Only enabling sends a message; disabling sends no OnDisable here, unlike Unity.
			set
			{
				bool was = on;
				on = value;
				if (!was && value && awoken && gameObject.activeInHierarchy)
					Host.Send (this, "OnEnable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine (IEnumerator routine)
		{
			Host.StartCoroutine (this, routine);
		}

		public void StopAllCoroutines ()
		{
			Host.StopCoroutines (this);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Host.invokes.Add (new Host.Invoke { owner = this, method = methodName, next = Time.time + time, rate = repeatRate });
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		Vector3 localPosition;
		Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public Transform parent
		{
			get { return parentTransform; }
			// The local position and rotation are kept, so the world position moves, while Unity's
			// parent setter keeps the world position.
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		internal Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : parent.rotation.Inverse () * value; }
		}

		public Vector3 position
		{
			// Parent scale is not applied to positions here, unlike Unity.
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : parent.rotation.Inverse () * (value - parent.position); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler (value); }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value); }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation (value); }
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler (new Vector3 (xAngle, yAngle, zAngle));
		}

		public void LookAt (Transform target)
		{
			forward = target.position - position;
		}

		public Vector3 TransformDirection (Vector3 direction)
		{
			return rotation * direction;
		}

		public Vector3 InverseTransformDirection (Vector3 direction)
		{
			return rotation.Inverse () * direction;
		}
	}

	// Rotations, kept inside the stand-in: the scripts only use euler angles and directions.
	internal struct Quaternion
	{
		public float x, y, z, w;
		public static readonly Quaternion identity = new Quaternion { w = 1 };

		static Quaternion Axis (float degrees, float ax, float ay, float az)
		{
			float half = degrees * Mathf.Deg2Rad / 2, s = (float)Math.Sin (half);
			return new Quaternion { x = ax * s, y = ay * s, z = az * s, w = (float)Math.Cos (half) };
		}

		// Unity turns about z first, then x, then y.
		public static Quaternion Euler (Vector3 e)
		{
			return Axis (e.y, 0, 1, 0) * Axis (e.x, 1, 0, 0) * Axis (e.z, 0, 0, 1);
		}

		public static Quaternion LookRotation (Vector3 forward)
		{
			Vector3 f = forward.normalized;
			float yaw = (float)Math.Atan2 (f.x, f.z) * Mathf.Rad2Deg;
			float pitch = -(float)Math.Asin (Mathf.Clamp (f.y, -1, 1)) * Mathf.Rad2Deg;
			return Euler (new Vector3 (pitch, yaw, 0));
		}

		public Quaternion Inverse ()
		{
			return new Quaternion { x = -x, y = -y, z = -z, w = w };
		}

		public Vector3 eulerAngles
		{
			get
			{
				float ex = (float)Math.Asin (Mathf.Clamp (2 * (w * x - y * z), -1, 1));
				float ey = (float)Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				float ez = (float)Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3 (Wrap (ex), Wrap (ey), Wrap (ez));
			}
		}

		static float Wrap (float radians)
		{
			float d = (float)Math.Round (radians * Mathf.Rad2Deg, 4) % 360;
			return d < 0 ? d + 360 : d;
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion {
				w = a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z,
				x = a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				y = a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				z = a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w
			};
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion { x = v.x, y = v.y, z = v.z } * q.Inverse ();
			return new Vector3 (r.x, r.y, r.z);
		}
	}
}

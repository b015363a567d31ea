// Stand-in for the Unity engine's camera, renderers, lights, audio, animation and navigation
// (UnityEngine): nothing is drawn or heard; each keeps the state and timing the scripts read.
// Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		float fieldOfView = 60f;

		public static Camera main
		{
			get
			{
				foreach (Camera c in Host.All<Camera> ())
				{
					if (c.tag == "MainCamera")
						return c;
				}
				return null;
			}
		}

		float Tan { get { return (float)Math.Tan (fieldOfView * Mathf.Deg2Rad / 2); } }

		public Ray ScreenPointToRay (Vector3 pos)
		{
			float x = (pos.x / Screen.width * 2 - 1) * Tan * Screen.width / Screen.height;
			float y = (pos.y / Screen.height * 2 - 1) * Tan;
			return new Ray (transform.position, transform.TransformDirection (new Vector3 (x, y, 1)));
		}

		internal bool Sees (Vector3 point)
		{
			Vector3 d = transform.InverseTransformDirection (point - transform.position);
			return d.z > 0.3f && Math.Abs (d.y) <= d.z * Tan && Math.Abs (d.x) <= d.z * Tan * Screen.width / Screen.height;
		}
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	// OnBecameVisible and OnBecameInvisible as the renderer's object enters and leaves the view.
	public class Renderer : Component
	{
		public bool enabled = true;
		bool visible;

		void LateUpdate ()
		{
			Camera cam = Camera.main;
			bool now = enabled && cam != null && cam.Sees (transform.position);
			if (now != visible)
			{
				visible = now;
				Host.SendAll (gameObject, now ? "OnBecameVisible" : "OnBecameInvisible");
			}
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	// A clip plays for its length in real time, as sound goes on while the game is paused.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		internal AudioClip playing;
		float end;

		public bool isPlaying
		{
			get { return playing != null && gameObject.activeInHierarchy && (loop || Host.realTime < end); }
		}

		public void Play ()
		{
			PlayOneShot (clip);
		}

		public void PlayOneShot (AudioClip clip)
		{
			playing = clip;
			end = Host.realTime + clip.length;
		}

		// Plays on awake, as Unity's does by default.
		void OnEnable ()
		{
			if (clip != null)
				Play ();
		}
	}

	public class AnimationClip : Object
	{
		public float length = 1f;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip> ();
		public AnimationClip playing;
		float end;

		public bool isPlaying { get { return playing != null && Time.time < end; } }

		public void AddClip (AnimationClip clip, string newName)
		{
			clips[newName] = clip;
		}

		public void CrossFade (string animation)
		{
			playing = clips[animation];
			end = Time.time + playing.length;
		}
	}

	// Nothing is animated here, and no script reads a parameter back.
	public class Animator : Behaviour
	{
		public void SetBool (string name, bool value)
		{
		}
	}

	// Walks straight to its destination at its speed.
	public class NavMeshAgent : Behaviour
	{
		float speed = 3.5f;
		public Vector3 velocity;
		Vector3 destination;
		bool going;

		public void SetDestination (Vector3 target)
		{
			destination = target;
			going = true;
		}

		void Update ()
		{
			Vector3 way = going ? destination - transform.position : Vector3.zero;
			float step = speed * Time.deltaTime;
			velocity = way.magnitude > 0.01f ? way.normalized * speed : Vector3.zero;
			transform.position += way.magnitude <= step ? way : way.normalized * step;
		}
	}
}

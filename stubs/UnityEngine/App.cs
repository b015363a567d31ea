// Stand-in for the Unity engine's application, time, input, saved prefs, GUI labels and the
// attributes the scripts use (UnityEngine). Not Unity's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static int targetFrameRate = -1;
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get { return Host.scenes.IndexOf (loadedLevelName); } }

		public static void LoadLevel (string name)
		{
			Host.pendingScene = name;
		}

		public static void LoadLevel (int index)
		{
			LoadLevel (Host.scenes[index]);
		}

		public static AsyncOperation LoadLevelAsync (string name)
		{
			return Host.pendingAsync = new AsyncOperation { scene = name };
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("URL opened: " + url);
		}

		public static void Quit ()
		{
			Console.WriteLine ("quit");
			Host.quit = true;
		}
	}

	public class AsyncOperation
	{
		public float progress;
		internal string scene;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Input
	{
		public static Vector3 mousePosition { get { return new Vector3 (Screen.width / 2f, Screen.height / 2f, 0); } }

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && Host.mouseDown;
		}

		public static float GetAxis (string axisName)
		{
			float value;
			return Host.axes.TryGetValue (axisName, out value) ? value : 0f;
		}

		public static bool GetButtonDown (string buttonName)
		{
			return Host.buttons.Contains (buttonName);
		}
	}

	// Kept in a file of lines "key<TAB>value", read at the start and written by Save.
	public static class PlayerPrefs
	{
		internal static Dictionary<string, string> values;

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = File.Exists (Host.prefsPath)
						? File.ReadAllLines (Host.prefsPath).Select (l => l.Split ('\t')).ToDictionary (p => p[0], p => p[1])
						: new Dictionary<string, string> ();
				}
				return values;
			}
		}

		public static bool HasKey (string key) { return Values.ContainsKey (key); }
		public static string GetString (string key) { return HasKey (key) ? Values[key] : ""; }
		public static void SetString (string key, string value) { Values[key] = value; }
		public static float GetFloat (string key) { return HasKey (key) ? float.Parse (Values[key], CultureInfo.InvariantCulture) : 0f; }
		public static void SetFloat (string key, float value) { Values[key] = value.ToString ("R", CultureInfo.InvariantCulture); }

		public static void Save ()
		{
			File.WriteAllLines (Host.prefsPath, Values.Select (p => p.Key + "\t" + p.Value));
		}
	}

	public static class GUI
	{
		public static int depth;

		public static void Label (Rect position, string text)
		{
			Host.labels.Add (text);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class WaitForSecondsRealtime
	{
		internal readonly float seconds;

		public WaitForSecondsRealtime (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Sprite : Object
	{
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent (Type type)
		{
			this.type = type;
		}
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName)
		{
		}
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute (string header)
		{
		}
	}

	public class HideInInspector : Attribute
	{
	}
}

namespace UnityEngine.SceneManagement
{
	// Imported by some scripts, which use nothing of it; a namespace needs a type to be seen.
	internal static class SceneManager
	{
	}
}

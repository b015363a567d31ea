// Starts a scene as the example does, each time with fresh static state and PlayerPrefs file
// of its own, and drives it with the example's commands.
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

static class Play
{
	static bool registered;
	static StringWriter printed;

	// What the stand-ins printed since the start: ads, addresses, scene loads, the quit.
	public static string Printed { get { return printed.ToString (); } }

	public static string Start (string scene, bool english = false)
	{
		Host.prefsPath = Path.GetTempFileName ();
		File.Delete (Host.prefsPath);
		return Restart (scene, english);
	}

	// The program started again: the same PlayerPrefs file, the scripts' statics as at launch.
	// English as if chosen in the menu before.
	public static string Restart (string scene, bool english = false)
	{
		if (!registered)
			Scenes.Register ();
		registered = true;
		Lang.rus = !english;
		Lang.eng = english;
		Lang.tur = Lang.por = Lang.isp = false;
		printed = new StringWriter ();
		System.Console.SetOut (printed);
		Host.Start (scene);
		return Commands.Screen ();
	}

	public static string Do (params string[] commands)
	{
		string screen = null;
		foreach (string c in commands)
			screen = Commands.Run (c);
		return screen;
	}

	public static T Get<T> (string name) where T : Component
	{
		return Host.Find (name).GetComponent<T> ();
	}
}

// The host's part: builds the scenes, reads the player's commands from standard input, one a
// line, and prints the screen after each.
using System;
using UnityEngine;

public static class Program
{
	public static void Main (string[] args)
	{
		Host.prefsPath = System.IO.Path.Combine (AppContext.BaseDirectory, "PlayerPrefs.txt");
		Scenes.Register ();
		Host.Start (args.Length > 0 ? args[0] : "menu");
		Console.WriteLine (Commands.Screen ());
		string line;
		while (!Host.quit && (line = Console.ReadLine ()) != null && line.Trim () != "quit")
		{
			try
			{
				Console.WriteLine (Commands.Run (line));
			}
			catch (Exception e)
			{
				Console.WriteLine ("can't do that here: " + e.Message);
			}
		}
	}
}

// The scene "game": the house at night.
using UnityEngine;

public static partial class Scenes
{
	static void Game ()
	{
	}
}

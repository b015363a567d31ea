/*
 * Asks the engine to aim for 60 frames per second when this object wakes.
 */
using UnityEngine;

public class oFps : MonoBehaviour 
{
	void Awake ()
	{

		Application.targetFrameRate = 60;
	}
}

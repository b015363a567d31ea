/*
 * Flickers the svecha light by setting a new random intensity between 0.9 and 1.2 each frame.
 */
using UnityEngine;

public class svechaRandom : MonoBehaviour 
{
	public Light svecha;

	void Start ()
	{
		
	}

	void Update ()
	{
		svecha.intensity = Random.Range (0.9f, 1.2f);
	}
}

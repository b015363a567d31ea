/*
 * Publishes this renderer's visibility through a static flag other scripts read.
 */
using UnityEngine;

public class Vidno : MonoBehaviour 
{
	public static bool vidnoo;

	void Start () 
	{
		vidnoo = false; 
	}

	void OnBecameInvisible()
	{
		vidnoo = false; 
	}

	void OnBecameVisible()
	{
		vidnoo = true; 
	}
}

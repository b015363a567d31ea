/*
 * Moves each part to a randomly chosen spawn point and removes that point from the list, so no two
 * parts share a point.
 */
using System.Collections.Generic;
using UnityEngine;

public class gen : MonoBehaviour 
{
	// Части для спавна
	[Header("Части")]
	public List<GameObject> parts = new List<GameObject>();
	// Позиции для спавна
	[Header("Позиции")]
	public List<Transform> spawnPoint = new List<Transform>();

	void Start () 
	{
		for (int i = 0; i < parts.Count; i++) 
		{
			// The integer Range excludes its upper bound, so rand is an index below the list's
			// current, shrinking count.
			int rand = Random.Range (0, spawnPoint.Count);
			parts [i].transform.position = spawnPoint [rand].position;
			spawnPoint.RemoveAt (rand);
		}
	}
}

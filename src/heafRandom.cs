/*
 * Jitters Head's pitch: every 0.05 seconds its local X angle becomes a random 75 to 104 degrees.
 */
using UnityEngine;

public class heafRandom : MonoBehaviour 
{

	public GameObject Head; 
	private int pozX;

	void Start () 
	{
		InvokeRepeating ("Pos", 0.0f, 0.05f); 
	}

	void Update () 
	{
		pozX = Random.Range (75, 105);
	}

	void Pos()
	{
		Head.transform.localEulerAngles = new Vector3 (pozX, Head.transform.localEulerAngles.y, Head.transform.localEulerAngles.z); 
	}
} 

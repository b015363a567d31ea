/*
 * When the player enters, closes doors[0] and doors[1] one second apart, then a second later
 * disables every Doors component and enables every noOpen script. doors needs at least two
 * entries.
 */
using UnityEngine;
using System.Collections;

public class closeExit : MonoBehaviour 
{
	public Doors[] doors; 
	public noOpen[] noOpenScript;	

	void OnTriggerEnter(Collider coll)
	{
		if (coll.tag == "Player")
		{
			StartCoroutine(CloseDoor());
		}
	}

	IEnumerator CloseDoor()
	{
		yield return new WaitForSeconds(1);
		if (doors [0].open) {
			doors [0].open = false;
		}
		yield return new WaitForSeconds(1);
		if (doors [1].open) {
			doors [1].open = false;
		}
		yield return new WaitForSeconds(1);
		foreach(Doors door in doors)
		{
			door.enabled = false; 
		}
		foreach(noOpen noOpen in noOpenScript)
		{
			noOpen.enabled = true; 
		}
	}
}

/*
 * Lets the player collect this part by clicking it from less than 3 units away. The shared count
 * goes up and the label refreshes. The part then hides, plays its sound and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class PickupParts : MonoBehaviour
{
	public AudioClip partSound;
	AudioSource aus;

	RaycastHit hit;
	float distance;
	GameObject player;

	bool knopka;

	MeshRenderer meshRen;

	IntPart intPart;

	void Start ()
	{
		knopka = false;
		player = GameObject.FindGameObjectWithTag ("Player");
		intPart = GameObject.FindGameObjectWithTag ("Player").GetComponent<IntPart> ();
		meshRen = GetComponent<MeshRenderer> ();
		aus = GetComponent<AudioSource> ();
	}

	void OnMouseDown ()
	{
		distance = Vector3.Distance (player.transform.position, transform.position);
		if (distance < 3) {
			// The flag blocks repeat clicks while the sound plays, so each part is counted once.
			if (!knopka) {
				knopka = true;
				StartCoroutine (Pickup ());
			}
		}
	}

	IEnumerator Pickup ()
	{
		IntPart.partCol++;
		intPart.PartPlus ();
		meshRen.enabled = false;
		aus.clip = partSound;
		aus.Play ();
		// Waits for the clip to finish, since destroying the object earlier would cut the sound
		// off.
		yield return new WaitForSeconds (partSound.length);
		Destroy (gameObject);
	}

}

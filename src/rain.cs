/*
 * Switches rain effects as the player passes through this trigger. Entering turns the rain object
 * off, sets wooden footstep clips and fades the camera's audio down. Leaving reverses all three.
 * Each frame, Update moves the rain object to the player, or pins it to x 24.6 or x -11.9
 * depending on fixed bounds.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.Characters.FirstPerson;

public class rain : MonoBehaviour 
{
	AudioSource aus;

	public Transform Player;
	public GameObject rainGO;
	public FirstPersonController fpc;
	public AudioClip[] fsGrass;
	public AudioClip[] fsWood;

    void Start () 
	{
		aus = Camera.main.gameObject.GetComponent<AudioSource> ();
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player") {
			fpc.m_FootstepSounds = fsWood;
			rainGO.SetActive (false);
			StartCoroutine (RainOff());

		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.tag == "Player") {
			fpc.m_FootstepSounds = fsGrass;
			rainGO.SetActive (true);
			StartCoroutine (RainOn());
		}
	}

	IEnumerator RainOff()
	{
		// Fades in about 100 steps of 10 ms each; the real length depends on frame rate, since
		// each wait lasts at least one frame.
		for (float i = 1.0f; i > 0; i -= 0.01f) 
		{
			aus.volume = i;
			yield return new WaitForSeconds (0.01f);
		}
	}

	IEnumerator RainOn()
	{
		for (float i = 0; i < 1; i += 0.01f) 
		{
			aus.volume = i;
			yield return new WaitForSeconds (0.01f);
		}
	}
		

	void Update () 
	{
		// Example: a player at (20, 0, -165) is inside all four bounds, so the rain moves to
		// (24.6, 0, -165).
		if (Player.position.x > 24.6f || Player.position.z < -171.5f || Player.position.z > -157.5f || Player.position.x < 12.0f) 
		{
			rainGO.transform.position = Player.position;
		}
		else 
		{
			rainGO.transform.position = new Vector3 (24.6f, Player.position.y, Player.position.z);
		}
		// Checked last, so for any x below -2 it overrides whichever position was set above.
		if (Player.position.x < -2f) 
		{
			rainGO.transform.position = new Vector3 (-11.9f, Player.position.y, Player.position.z);
		}
	}
}

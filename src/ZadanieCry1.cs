/*
 * Ends the crying. A click within 3 units of this object that hits a Door-tagged collider hides
 * fon and fades the cry source to silence, then destroys the cry object.
 */
using UnityEngine;
using System.Collections;

public class ZadanieCry1 : MonoBehaviour 
{
	public GameObject cryGO;
	public GameObject fon;
	private float distance;
	private RaycastHit hit;
	private GameObject player;
	private AudioSource aus;

	void Start () 
	{
		aus = cryGO.GetComponent<AudioSource>();
		player = GameObject.FindGameObjectWithTag ("Player");
	}

	void Update () 
	{
		if (Input.GetMouseButtonDown (0)) 
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			distance = Vector3.Distance (player.transform.position, transform.position);
			if (distance < 3) 
			{
				if (Physics.Raycast (ray, out hit)) 
				{
					if (hit.transform.tag == "Door") 
					{
						StartCoroutine(CryDestroy());
						// Disabling stops Update, but the coroutine keeps running because the
						// GameObject stays active.
						enabled = false;
					}
				}
			}
		}
	}

	IEnumerator CryDestroy()
	{
		fon.SetActive (false); 
		float timer = 1;
		// Volume drops by 0.05 per step: 20 steps.
		while(timer > 0)
		{
			aus.volume = timer;
			yield return new WaitForSeconds(0.01f);
			timer -= 0.05f;
		}
		Destroy (cryGO);
		enabled = false;
	}
}

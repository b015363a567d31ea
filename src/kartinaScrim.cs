/*
 * Runs a one-time picture scare inside a trigger. While the player stays inside, a localized
 * remark is shown. A left click on an object tagged Kartina plays a sound and shows kartina2 in
 * place of kartina1 for 0.6 seconds before swapping back. After that the remark stops, and this
 * object is destroyed once the sound's length has passed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class kartinaScrim : MonoBehaviour
{
	public GameObject kartina1;
	public GameObject kartina2;
	public Text textKartina;
	public AudioClip scrimSound;
	AudioSource aus;

	RaycastHit hit;

	bool scrim;
	bool knopka;

	void Start ()
	{
		// knopka starts true and is cleared on the first scare, so the coroutine runs only once.
		knopka = true;
		scrim = false;
		aus = GetComponent<AudioSource> ();
	}

	void OnTriggerStay (Collider other)
	{
		if (other.tag == "Player") {
			// The remark is shown only before the scare and while no sound is playing.
			if (!aus.isPlaying && !scrim) {
				if (Lang.rus) {
					textKartina.text = "Странно, не помню чтобы я вешал эту картину";
				} else if (Lang.eng) {
					textKartina.text = "Strange, I do not remember that I saw this picture";
				} else if (Lang.tur) {
					textKartina.text = "Garip, ben bu resmi gördüm hatırlamıyorum";
				} else if (Lang.por) {
					textKartina.text = "Estranho, eu não me lembro que eu vi esta foto";
				} else if (Lang.isp) {
					textKartina.text = "Es extraño, no recuerdo que vi esta foto";
				}
			}

			if (Input.GetMouseButtonDown (0)) {
				var ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if (Physics.Raycast (ray, out hit)) {
					if (hit.transform.tag == "Kartina") {
						if (knopka) {
							knopka = false;
							StartCoroutine (Kartini ());
						}
					}
				}
			}
		}
	}

	void OnTriggerExit (Collider other)
	{
		if (other.tag == "Player") {
			// Leaving clears the remark; it is set again on the next stay.
			textKartina.text = null;
		}
	}

	IEnumerator Kartini ()
	{
		aus.clip = scrimSound;
		aus.Play ();
		kartina1.SetActive (false);
		kartina2.SetActive (true);
		yield return new WaitForSeconds (0.6f);
		kartina1.SetActive (true);
		kartina2.SetActive (false);
		textKartina.text = null;
		scrim = true;
		// Delayed by the clip length so the sound on this object can finish first.
		Destroy (gameObject, scrimSound.length);
	}

	void Update ()
	{
		
	}
}

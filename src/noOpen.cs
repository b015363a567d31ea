/*
 * Makes a locked door react to clicks. A left click within 3 units whose ray hits this object
 * plays a lock sound, then shows a localized "can't open" line for five seconds. proverka blocks
 * new attempts until that message clears, so clicks during that time are ignored.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class noOpen : MonoBehaviour 
{
	public Text textLock;
	public AudioClip lockSound;
	Transform player;
	AudioSource aus;

	RaycastHit hit;

	float distance;
	bool proverka;
	
	void Start ()
	{
		proverka = false;
		player = GameObject.FindGameObjectWithTag ("Player").transform;
		aus = GetComponent<AudioSource> ();
	}

	void Update ()
	{
		if (Input.GetMouseButtonDown (0)) {
			distance = Vector3.Distance (player.position, transform.position);
			// The distance is checked first, so clicks from far away never cast a ray.
			if (distance < 3) {
				var ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if (Physics.Raycast (ray, out hit)) {
					// Only a hit whose transform is this object's own transform counts.
					if (hit.transform == transform) {
						if (!proverka) {
							proverka = true;
							StartCoroutine (DoorLock ());
						}
					}
				}
			}
		}
	}

	IEnumerator DoorLock ()
	{
		aus.clip = lockSound;
		aus.Play ();
		yield return new WaitForSeconds (lockSound.length);
		textLock.text = "Не могу открыть дверь.";
		if (Lang.rus) {
			textLock.text = "Не могу открыть дверь.";
		}
		else if (Lang.eng) {
			textLock.text = "I can not open the door.";
		}
		else if (Lang.tur) {
			textLock.text = "Kapıyı açamıyorum.";
		}
		else if (Lang.por) {
			textLock.text = "Eu não posso abrir a porta.";
		}
		else if (Lang.isp) {
			textLock.text = "No puedo abrir la puerta.";
		}
		yield return new WaitForSeconds (5);
		// After the five-second wait the flag resets, which allows another attempt.
		proverka = false;
		textLock.text = null;
	}
}

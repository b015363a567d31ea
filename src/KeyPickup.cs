/*
 * Handles picking up the key with one click within 3 units on a "Key"-tagged object. The pickup
 * enables doorScript and disables needKeySript so the door can open. It then runs a timed
 * sequence: a sound plays, cryGO and zdcry are activated, a localized line is shown, and the key's
 * parent object is removed. The knopka flag makes the pickup run only once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class KeyPickup : MonoBehaviour 
{
	public GameObject keyGOParent;
	public NeedKey needKeySript;
	public Doors doorScript;
	private float distance;
	public AudioClip keySound;
	private  AudioSource aus;
	private RaycastHit hit;
	private MeshRenderer meshren;
	public Text textCry;
	public ZadanieCry1 zdcry;
	public GameObject cryGO;
	private bool knopka;
	
	void Start () 
	{
		knopka = false;
		meshren = GetComponent<MeshRenderer>();
		aus = GetComponent<AudioSource>();
	}
	void Update () 
	{
		if(Input.GetMouseButtonDown(0)) 
		{ 
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
			distance = Vector3.Distance(GameObject.FindGameObjectWithTag("Player").transform.position, transform.position);
			if (distance < 3f && Physics.Raycast (ray, out hit) && hit.transform.tag == "Key" && !knopka) 
			{
				knopka = true;
				StartCoroutine(TextKey());
			} 
		}
	}
	IEnumerator TextKey()
	{
		doorScript.enabled = true;
		needKeySript.enabled = false;
		aus.clip = keySound;
		aus.Play();
		// Only the mesh is hidden, so this component stays alive and the coroutine can finish.
		meshren.enabled = false;
		yield return new WaitForSeconds(1f);
		zdcry.enabled = true;
		cryGO.SetActive (true);
		// This is measured from the 1-second mark. For example, with a 1.5-second key sound the
		// text appears about 4.5 s after the click and is cleared 10 s later.
		yield return new WaitForSeconds(keySound.length+2);
		if (Lang.rus) {textCry.text = "Кто это? Это доносится из соседней комнаты";}
		else if (Lang.eng) {textCry.text = "Who is it? It was coming from the next room";}
		else if (Lang.tur) {textCry.text = "Kim o? Bir sonraki odadan geliyordu";}
		else if (Lang.por) {textCry.text = "Quem é? Estava vindo do quarto ao lado";}
		else if (Lang.isp) {textCry.text = "¿Quién es? Venía de la habitación de al lado";}
		yield return new WaitForSeconds(10f);
		textCry.text = null;
		// Destroying the parent last ends this component along with the rest of the key.
		Destroy(keyGOParent);
	}
}

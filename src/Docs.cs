/*
 * Shows a one-time note when the player clicks a "Page"-tagged object within 2 units of this
 * object. A localized prompt appears while the player is near. Clicking opens the note panel with
 * blur, a page sound and frozen time, and PageOFF undoes that and removes the note. Start looks up
 * the Player and MainCamera tags, so those objects must exist when the scene starts. The naj flag
 * stays true once the note is open, which keeps Update from writing to the prompt text that PageON
 * destroys.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using UnityStandardAssets.Characters.FirstPerson;
using UnityEngine.SceneManagement;

public class Docs : MonoBehaviour 
{
	private FirstPersonController fpc;
	public Text readDoc;
	public Text textDoc;
	public GameObject canvasDocs;
	private float distance;
	public AudioClip pageSound;
	private  BlurOptimized blur;
	private  AudioSource aus;
	private RaycastHit hit;
	private GameObject player;
	public GameObject doorClosef;
	public GameObject ButtonClosed;
	private bool naj;
	private Pause ps;
	
	void Start () 
	{
		ps = GameObject.FindGameObjectWithTag("Player").GetComponent<Pause>();
		naj = false;
		blur = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<BlurOptimized>();
		fpc = GameObject.FindGameObjectWithTag ("Player").GetComponent<FirstPersonController> ();
		player = GameObject.FindGameObjectWithTag ("Player");
		aus = GetComponent<AudioSource>();
	}
	void Update () {
		distance = Vector3.Distance(player.transform.position, transform.position);
		if (!naj){
			// The prompt appears inside 2 units and is cleared with null outside. If no Lang flag
			// is set, the prompt keeps its last text.
			if (distance < 2)
			{
				if (Lang.rus) {readDoc.text = "Прочитать записку";}
				else if (Lang.eng) {readDoc.text = "Read the note";}
				else if (Lang.tur) {readDoc.text = "Notu oku";}
				else if (Lang.por) {readDoc.text = "Leia a nota";}
				else if (Lang.isp) {readDoc.text = "Lea la nota";}
			}
			else {readDoc.text = null;}
		}
		
		if(Input.GetMouseButtonDown(0) && distance < 2f) 
		{ 
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
			// The raycast only checks the "Page" tag, and the distance test above is against this
			// object, so this component's position sets the reach.
			if (Physics.Raycast (ray, out hit) && hit.transform.tag == "Page" && !naj) 
			{
				PageON(); 
			} 
		}
	}
	void PageON()
	{
		ps.pause = true;
		naj = true;
		doorClosef.SetActive(true);
		blur.enabled = true;
		fpc.enabled = false;
		aus.clip = pageSound;
		aus.Play();
		if (Lang.rus) {textDoc.text = "Обернись, я сзади";}
		else if (Lang.eng) {textDoc.text = "Turn around, I'm back";}
		else if (Lang.tur) {textDoc.text = "Arkanı dön, ben geldim";}
		else if (Lang.por) {textDoc.text = "Vire-se, eu estou de volta";}
		else if (Lang.isp) {textDoc.text = "Date la vuelta, estoy de vuelta";}
		canvasDocs.SetActive(true);
		Destroy(readDoc.gameObject);
		// With timeScale at 0, scaled time and physics stop until PageOFF sets it back to 1.
		Time.timeScale = 0f;
	}
	public void PageOFF()
	{
		ps.pause = false;
		blur.enabled = false;
		fpc.enabled = true;
		canvasDocs.SetActive(false);
		Time.timeScale = 1;
		Destroy(ButtonClosed);
		// Destroying this object also ends its Update, so the note can never be opened again.
		Destroy(gameObject);
	}
}

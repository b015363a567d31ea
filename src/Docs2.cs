/*
 * Works like the first note script, but with a 3-unit reach and extra effects when the note
 * closes. PageON makes ButtonClosed2 interactable, blurs the view, disables the player controller
 * and freezes time. PageOFF activates every object in goPosleDC2, shows CanvasEyes, enables scr2,
 * restores time, then destroys the close button and this object. PageOFF must come after PageON,
 * because PageON is what stops the prompt updates and removes the prompt.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using UnityStandardAssets.Characters.FirstPerson;
using UnityEngine.SceneManagement;

public class Docs2 : MonoBehaviour 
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
	public Button ButtonClosed2;
	public GameObject CanvasEyes;
	public ScrimAI2 scr2;
	private bool naj;
	private Pause ps;
	/// <summary>
	/// Objects that PageOFF activates. The array is walked in order, and a null entry would throw
	/// before the rest of PageOFF runs.
	/// </summary>
	public GameObject[] goPosleDC2;
	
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
			// The reach is 3 units here, against 2 in the other note scripts. For example, at 2.5
			// units this note shows its prompt and accepts a click.
			if (distance < 3)
			{
				if (Lang.rus) {readDoc.text = "Прочитать записку";}
				else if (Lang.eng) {readDoc.text = "Read the note";}
				else if (Lang.tur) {readDoc.text = "Notu oku";}
				else if (Lang.por) {readDoc.text = "Leia a nota";}
				else if (Lang.isp) {readDoc.text = "Lea la nota";}
			}
			else {readDoc.text = null;}
		}
		
		if(Input.GetMouseButtonDown(0) && distance < 3f) 
		{ 
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
			if (Physics.Raycast (ray, out hit) && hit.transform.tag == "Page" && !naj) 
			{
				PageON(); 
			} 
		}
	}
	public void PageON()
	{
		ps.pause = true;
		naj = true;
		ButtonClosed2.interactable = true;
		blur.enabled = true;
		fpc.enabled = false;
		aus.clip = pageSound;
		aus.Play();
		if (Lang.rus) {textDoc.text = "Найди все части моей фотографии и я отпущу тебя.";}
		else if (Lang.eng) {textDoc.text = "Find all of my photos, and I'll let you go.";}
		else if (Lang.tur) {textDoc.text = "Benim tüm fotoğrafları bulun ve gitmene izin vereceğim.";}
		else if (Lang.por) {textDoc.text = "Encontre todas as minhas fotos, e eu vou deixar você ir.";}
		else if (Lang.isp) {textDoc.text = "Encuentra todas mis fotos, y yo te dejaré ir.";}
		canvasDocs.SetActive(true);
		Destroy(readDoc.gameObject);
		// Time stays frozen until PageOFF. The sound still plays, because AudioSource playback is
		// not paused by timeScale.
		Time.timeScale = 0f;
	}
	public void PageOFF()
	{
		// The objects are activated before time is restored, so they first update in the same
		// frame that normal time resumes.
		foreach(GameObject p in goPosleDC2) 
		{
			p.SetActive(true);
		}
		ps.pause = false;
		CanvasEyes.SetActive(true);
		scr2.enabled = true;
		blur.enabled = false;
		fpc.enabled = true;
		canvasDocs.SetActive(false);
		Time.timeScale = 1;
		// The button is destroyed before this object, so nothing is left that can call PageOFF a
		// second time.
		Destroy(ButtonClosed2.gameObject);
		Destroy(gameObject);
	}
}

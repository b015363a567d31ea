/*
 * Shows the last note and then drives the ending sequence. Opening works like the other note
 * scripts: 2-unit reach, "Page" tag check, blur, a disabled controller and frozen time. PageOFF
 * starts the OffPage coroutine, which restores play, waits 2 seconds of game time, calls
 * ads.Reklama, plays the aud clip, freezes time again and shows canvasEnd. This object is
 * destroyed only after the clip's length in real time, so the coroutine must not be interrupted
 * before then.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using UnityStandardAssets.Characters.FirstPerson;
using UnityEngine.SceneManagement;

public class Docs3 : MonoBehaviour 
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
	public Button ButtonClosed3;
	public ScrimAI2 scr2;
	private bool naj;
	private Pause ps;
	public GameObject canvasEnd;
	public AudioClip aud;

	public AdMobADS ads;
	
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
		ButtonClosed3.interactable = true;
		blur.enabled = true;
		fpc.enabled = false;
		aus.clip = pageSound;
		aus.Play();
		if (Lang.rus) {textDoc.text = "Ты должен отправиться в обозначенное место на карте и отнести все части туда.";}
		else if (Lang.eng) {textDoc.text = "You must go to the designated location on the map and include all pieces there.";}
		else if (Lang.tur) {textDoc.text = "Harita üzerinde belirlenen yere gidip orada tüm parçaları içermelidir.";}
		else if (Lang.por) {textDoc.text = "Você deve ir para o local designado no mapa e incluem todas as peças lá.";}
		else if (Lang.isp) {textDoc.text = "Usted debe ir a la ubicación designada en el mapa e incluyen todas las piezas allí.";}
		canvasDocs.SetActive(true);
		Destroy(readDoc.gameObject);
		Time.timeScale = 0f;
	}
	public void PageOFF()
	{
		StartCoroutine(OffPage());
	}
	/// <summary>
	/// The steps run in order across frames. Destroying this object before the last wait finishes
	/// would stop the coroutine partway.
	/// </summary>
	IEnumerator OffPage()
	{
			ps.pause = false;
			// scr2 is disabled here, while the second note script enables it, so this note is
			// expected to close after that one.
			scr2.enabled = false;
			blur.enabled = false;
			fpc.enabled = true;
			canvasDocs.SetActive(false);
			Time.timeScale = 1;
			Destroy(ButtonClosed3.gameObject);
			// This scaled wait advances only because timeScale was set back to 1 above.
			yield return new WaitForSeconds(2f);
			ads.Reklama();
		
		// aud is not assigned while the page sound is still playing. In that case the page sound
		// keeps playing, and the wait below still uses aud.length.
		if (!aus.isPlaying) 
			{
			aus.clip = aud;
			aus.Play();
			}

			Time.timeScale = 0f;
			canvasEnd.SetActive(true);
			// A realtime wait is needed because timeScale is 0 here, and a scaled wait would never
			// end. For example, a 6-second aud holds canvasEnd for 6 real seconds before this
			// object is removed.
			yield return new WaitForSecondsRealtime(aud.length);
			Destroy(gameObject);
	}
}

/*
 * Runs the timed scare and the game over that follows it. After a random delay between timerOt and
 * timerDo the scare fades in. From then on timerGameOver counts down from 2.5 seconds, and if it
 * reaches zero the death sequence plays and time freezes. While the scare object is active and
 * Vidno's static flag is set, the scream plays once, movement is locked and the delay is
 * re-rolled. ScrimOff, accepted only while that flag is set, hides everything and restores
 * control.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using UnityStandardAssets.Characters.FirstPerson; 
using System.Collections;

public class ScrimAI2 : MonoBehaviour 
{
	public Transform scrim;
	public float timerOt = 5;
	public float timerDo = 10;
    private FirstPersonController fpc;
	public AudioClip scrimSound;
	private AudioSource aus;
	private bool vidn;
	private float timer;
	private bool tim;
	public float timerGameOver; 
	private bool gameOver;
	public GameObject canvasGameOver;
	public CanvasGroup[] cGr;  
	public Text textGameOver;
	public Text textMainMenu;
	public BlurOptimized blur;
	public NoiseAndScratches ns;

	private bool scrimActive;
	
	// Обработка смерти
	public Animator animator;
	public AudioSource aus2;
	public AudioClip deadSound;
	public CanvasGroup groupScrim;
	public NoiseAndScratches ns2; 
	public Button buttonEyes;

	public void MainMenu()
	{
		Application.LoadLevel("menu");
		Time.timeScale = 1; 
	}

    void Start()
    {
		scrimActive = false; 

		if(Lang.rus)
		{
			textGameOver.text = "Игра окончена";
			textMainMenu.text = "Главное меню";   
		}
		else if(Lang.eng)
		{
			textGameOver.text = "Game Over";
			textMainMenu.text = "Main Menu"; 
		}
        else if (Lang.tur)
        {
            textGameOver.text = "Oyun Bitti";
            textMainMenu.text = "Ana menü";
        }
		else if (Lang.por)
		{
			textGameOver.text = "Fim de jogo";
			textMainMenu.text = "O menu principal";  
		} 
		else if (Lang.isp)
		{
			textGameOver.text = "Fin del juego";
			textMainMenu.text = "El menú principal";  
		} 

		gameOver = false;
		// The inspector value is overwritten, so each scare always allows 2.5 seconds.
		timerGameOver = 2.5f; 
		// The float Random.Range includes both ends: 5 to 10 seconds with the default fields.
		timer = Random.Range (timerOt, timerDo); 
		tim = false;
		vidn = false;
		aus = scrim.GetComponent<AudioSource> ();
		fpc = GameObject.FindGameObjectWithTag ("Player").GetComponent<FirstPersonController> ();
    }

	IEnumerator ScrimOn()
	{
		groupScrim.gameObject.SetActive (true);
		ns2.enabled = true; 
        scrim.gameObject.SetActive(true);
		float alf = 0;
        // Alpha rises by 0.02 per step, about 50 steps of at least 0.01 s each, so the fade takes
        // roughly half a second or more.
        while (alf < 1)
        {
			groupScrim.alpha = alf;
			yield return new WaitForSeconds (0.01f);
			alf += 0.02f; 
		}
	}

	public void ScrimOff ()
	{
		// ScrimOff only has an effect while the flag is set. It resets timerGameOver and the tim
		// and vidn latches so the next delay can trigger a fresh scare.
		if(Vidno.vidnoo)
		{
			scrimActive = false;
			groupScrim.gameObject.SetActive (false); 
			timerGameOver = 2.5f;
			ns.enabled = false;  
			ns2.enabled = false;
			Vidno.vidnoo = false;
			fpc.enabled = true;
            scrim.gameObject.SetActive(false);  
			vidn = false;
			tim = false; 
		}
	}

	IEnumerator GameOver()
	{
		buttonEyes.gameObject.SetActive (false);
		if (!aus2.isPlaying) 
		{
			aus2.clip = deadSound;
			aus2.Play ();
		}
		animator.SetBool ("PlayBool", true); 
		yield return new WaitForSeconds (1.7f); 
		canvasGameOver.SetActive (true);	

		foreach (CanvasGroup c in cGr) {
			c.alpha = 0; 
		}

		gameOver = true; 
		blur.enabled = true; 
		ns.enabled = true;
		yield return new WaitForSeconds (deadSound.length);
		scrim.gameObject.SetActive (false);
		// Time is frozen only after the waits, because WaitForSeconds uses scaled time and would
		// never finish at zero scale; MainMenu sets it back to 1.
		Time.timeScale = 0; 
	}

    void Update()
    {
		timer -= Time.deltaTime; 	
		if(timer <= 0)
		{
			scrimActive = true;
			// timer stays at or below zero until it is re-rolled, so tim is what makes ScrimOn
			// start only once per scare.
			if(!tim)
			{
				StartCoroutine(ScrimOn());
				tim = true; 
			}
		}
		if(scrimActive)
		{
			timerGameOver -= Time.deltaTime;
		}
		// gameOver is set at once so later frames do not start GameOver again.
		if(timerGameOver <= 0 && !gameOver)
		{ 
			StartCoroutine(GameOver()); 
			gameOver = true;
		}
		if (scrim.gameObject.activeInHierarchy) 
		{
			if (Vidno.vidnoo) 
			{
				if (!aus.isPlaying && !vidn) 
				{
					aus.clip = scrimSound;
					aus.Play (); 
					vidn = true; 
				}
				fpc.enabled = false;
				// Re-rolling keeps timer positive while the scare is seen, so after ScrimOff the
				// next scare waits a fresh random delay.
				timer = Random.Range(timerOt, timerDo); 
			} 
			else 
			{
				fpc.enabled = true; 
			}
		}
    }
}

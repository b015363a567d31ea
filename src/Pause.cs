/*
 * Drives the pause menu. Start restores the saved volume onto the slider and fills the menu labels
 * in the language chosen by the Lang flags. PauseOn and PauseOff show or hide the canvas and,
 * while pause is false, freeze or resume time, toggle the camera's noise and blur effects, and
 * toggle the first-person controller. VolumeGame applies and stores the slider volume, and the
 * scene-changing handlers reset the global time scale.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson; 
using UnityStandardAssets.ImageEffects; 

public class Pause : MonoBehaviour 
{     
	public GameObject canvasPause;
	public Text textSlVol;  
	public Slider sld;     
	private float valueSave;     
	public Docs dc;     
	public Docs2 dc2;     
	private NoiseAndScratches ns;     
	private BlurOptimized blr;     
	private FirstPersonController fpc;     
	public Text textPause;     
	public Text textZanovo;     
	public Text textMenu;     
	public Text textExit;     
	public Text textZanovo7;     
	public Text textMenu7;     
	public Text textExit7;      
	[HideInInspector]     
	public bool pause;      		 
	
	void Start () 
	{ 	    
		// The stored value is the same number VolumeGame gave AudioListener.volume; valueSave
		// holds it as a percentage for the label, so 0.73 gives 73 and "73%".
		if (PlayerPrefs.HasKey("volume")) 	    
		{ 		    
			valueSave = PlayerPrefs.GetFloat("volume") * 100;                          
			sld.value = PlayerPrefs.GetFloat("volume");    	    
		}         
		else         
		{             
			// With no saved key the volume defaults to full: 100% on the label and 1 on the
			// slider.
			valueSave = 100;             
			sld.value = 1;         
		}
		
		pause = false;     
		// Start needs objects tagged Player and MainCamera carrying these components; PauseOn and
		// PauseOff use the cached references.
		fpc = GameObject.FindGameObjectWithTag("Player").GetComponent<FirstPersonController>();
		ns = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<NoiseAndScratches>();     
		blr = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<BlurOptimized>();
		
		// Only the first set Lang flag is used; if none is set the labels keep their scene text.
		if (Lang.rus)         
		{             
			textSlVol.text = "Громкость: " + Mathf.Round(valueSave) + "%";             
			textPause.text = "Пауза";             
			textZanovo.text = "Начать заново";             
			textMenu.text = "Главное меню";             
			textExit.text = "Выход";             
			textZanovo7.text = "Начать заново?";             
			textMenu7.text = "Выйти в главное меню?";             
			textExit7.text = "Выйти из игры?";         
		}         
		else if (Lang.eng)         
		{             
			textSlVol.text = "Volume: " + Mathf.Round(valueSave) + "%";             
			textPause.text = "Pause";             
			textZanovo.text = "Restart";             
			textMenu.text = "Main menu";             
			textExit.text = "Exit";             
			textZanovo7.text = "Restart?";             
			textMenu7.text = "Exit to the main menu?";             
			textExit7.text = "Quit game?";         
		}
        else if (Lang.tur)
        {
            textSlVol.text = "Volume: " + Mathf.Round(valueSave) + "%";
            textPause.text = "Mola";
            textZanovo.text = "Tekrar başlat";
            textMenu.text = "Ana menü";
            textExit.text = "Çıkış";
            textZanovo7.text = "Tekrar başlat?";
            textMenu7.text = "Ana menüye Exit?";
            textExit7.text = "Oyunun çık?";
        }
		else if (Lang.por)
		{
			textSlVol.text = "Volume: " + Mathf.Round(valueSave) + "%";
			textPause.text = "Pausa";
			textZanovo.text = "Reiniciar";
			textMenu.text = "O menu principal";
			textExit.text = "Saída";
			textZanovo7.text = "Reiniciar?";
			textMenu7.text = "Sair para o menu principal?";
			textExit7.text = "Saia do jogo?";
		} 
		else if (Lang.isp)
		{
			textSlVol.text = "Volumen: " + Mathf.Round(valueSave) + "%";
			textPause.text = "Receso";
			textZanovo.text = "Reanudar";
			textMenu.text = "El menú principal";
			textExit.text = "Salida";
			textZanovo7.text = "¿Reanudar?";
			textMenu7.text = "Salir al menú principal?";
			textExit7.text = "Sal del juego?";
		} 
	} 
	
	public void PauseOn () 
	{     
		canvasPause.SetActive (true);      
		// The canvas is toggled either way, but time, effects and player control change only while
		// pause is false.
		if(!pause)     
		{         
			// A zero time scale makes Time.deltaTime zero, so scripts counting down with it, such
			// as the timers in ScrimAI2, stop while the menu is up.
			Time.timeScale = 0;         
			ns.enabled = true;         
			blr.enabled = true;         
			fpc.enabled = false;     
		}
	}
	
	public void PauseOff () 
	{     
		canvasPause.SetActive (false);      
		if(!pause)     
		{         
			// Restores normal speed, switches the effects off and hands movement back to the
			// player.
			Time.timeScale = 1;         
			ns.enabled = false;         
			blr.enabled = false;         
			fpc.enabled = true;     
		}
	}
	
	public void VolumeGame(float i)
	{     
		AudioListener.volume = i;		      
		
		// Converts the value to a whole percentage for the label: 0.456 becomes 45.6, which "n0"
		// prints as 46.
		float proc = i * 100;		
		
		if (Lang.rus)         
		{             
			textSlVol.text = "Громкость: " + proc.ToString("n0") + "%";         
		}         
		else if (Lang.eng)         
		{             
			textSlVol.text = "Volume: " + proc.ToString("n0") + "%";         
		}
        else if (Lang.tur)
        {
            textSlVol.text = "Volume: " + proc.ToString("n0") + "%";
        }
		else if (Lang.por)
		{
			textSlVol.text = "Volume: " + proc.ToString("n0") + "%";
		} 
		else if (Lang.isp)
		{
			textSlVol.text = "Volumen: " + proc.ToString("n0") + "%";
		} 
		
		// Saving here is what lets Start restore the same volume on the next run.
		PlayerPrefs.SetFloat("volume", i);     
		PlayerPrefs.Save();
	}
	
	public void Replay () 
	{     
		// Time.timeScale is global and survives scene loads, so it is set back to 1; otherwise a
		// scene loaded from the pause menu would start frozen.
		Application.LoadLevel(Application.loadedLevel);     
		Time.timeScale = 1;
	}
	
	public void MainMenu () 
	{     
		Application.LoadLevel("menu");     		
		Time.timeScale = 1;
	}
	
	public void Exit ()
	{     
		Application.Quit();
	} 
} 

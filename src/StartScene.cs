/*
 * Shows the opening story screen. Player movement is locked, and the close-button label and story
 * text are set in the language picked by the Lang flags. The text then fades in, and halfway
 * through the close button starts fading in as well. Pressing the button restores movement and
 * removes this screen's object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

public class StartScene : MonoBehaviour 
{
	public Text textSS;
	public Text closeButton;
	public Button buttonClose;
	private bool buttonOn;
	private FirstPersonController fpc;	

	void Start () 
	{
        fpc = GameObject.FindGameObjectWithTag("Player").GetComponent<FirstPersonController>();
        fpc.enabled = false;
		buttonOn = false;
		// This default label stays if no Lang flag is set.
		closeButton.text = "[Закрыть]";

		if(Lang.rus)
		{
			closeButton.text = "[Закрыть]";
		}
		else if(Lang.eng)
		{
			closeButton.text = "[Close]";
		}
        else if (Lang.tur)
        {
            closeButton.text = "[Kapat]";
        }
		else if(Lang.por)
		{
			closeButton.text = "[Close]";
		} 
		else if(Lang.isp)
		{
			closeButton.text = "[Cerrar]";
		}		

		if(Lang.rus)
		{
			textSS.text = "Совсем недавно я купил себе дом за городом, стоил он совсем не дорого. До этого момента я не оставался здесь на ночь, пока моя сестра не рассказала мне как ужасно она провела здесь ночь и еле выбралась из этого дома ужасов. Сейчас я здесь чтобы выяснить что же в нём не так.";
		}
		else if(Lang.eng)
		{
			textSS.text = "I recently bought a house in the country, it does not cost much. Until that moment, I did not stay here for the night, until my sister told me how badly she had spent the night there and barely got out of the house of horrors. Now I'm here to find out what is in it is not so.";
		}
        else if (Lang.tur)
        {
            textSS.text = "Geçenlerde bir ülkede ev satın, çok mal olmaz. Ablam o gece orada geçirmişti ne kadar kötü bana ve zorlukla dehşet evden çıktım kadar o an gelene kadar, ben, gece burada kalmak yoktu. Şimdi öyle değil ne olduğunu öğrenmek için buradayım.";
        }
		else if (Lang.por)
		{
			textSS.text = "Eu comprei recentemente uma casa no país, não custa muito. Até aquele momento, eu não ficar aqui para a noite, até que minha irmã me disse o quanto ela tinha passado a noite lá e mal saiu da casa de horrores. Agora estou aqui para descobrir o que está em que não é assim.";
		} 
		else if (Lang.isp)
		{
			textSS.text = "Recientemente he comprado una casa en el campo, que no cuesta mucho. Hasta ese momento, no me quedé aquí por la noche, hasta que mi hermana me dijo lo mucho que había pasado la noche allí y apenas salió de la casa de los horrores. Ahora estoy aquí para averiguar lo que está en que no es así.";
		} 

		StartCoroutine(TextSS());
	}

	IEnumerator TextSS()
	{
		float timer = 0; 

		// Alpha grows by 0.002 per step, with at least 0.01 s between steps: 500 steps, so the
		// fade lasts five seconds or more.
		while(timer < 1)
		{
			textSS.color = new Color (1, 1, 1, timer);  

			// ButtonActive sets buttonOn before its first yield, and StartCoroutine runs it up to
			// that point at once. The button fade therefore starts only once, at about half text
			// opacity, 250 steps in.
			if(timer >= 0.5f && !buttonOn)
			{
				StartCoroutine(ButtonActive());
			}

			yield return new WaitForSeconds(0.01f);
			timer += 0.002f;
		}
	}

	IEnumerator ButtonActive()
	{
		buttonOn = true;
		buttonClose.gameObject.SetActive(true);
		float timer = 0;
		// 50 steps of 0.02 take the button image from transparent to 0.98 alpha in about half a
		// second or more.
		while(timer < 1)
		{
			buttonClose.image.color = new Color (1, 1, 1, timer);  
			yield return new WaitForSeconds(0.01f);
			timer += 0.02f;
		}
	}

	public void ButtonClose()
	{
		fpc.enabled = true; 
		// Destroying the object also stops any fade coroutine still running on this script.
		Destroy (gameObject);
	}
} 

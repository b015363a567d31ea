/*
 * Handles clicks on the locked door. While the player stands in this trigger and clicks a
 * Door-tagged object, a locked-door sound plays. A localized hint then appears for 15 seconds,
 * after which clicking works again.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Zadanie : MonoBehaviour 
{

	public Transform doorGO;	
	public Text textDoorZadanie;
	public AudioClip doorLocked;
	private AudioSource aus;
    private RaycastHit hit;
	private bool drlcd;
    
    void Start()
    {
        drlcd = true;
        aus = GetComponent<AudioSource>();
    }
    void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player" && Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            // The ray has no length limit, so any Door-tagged collider under the cursor counts.
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform.tag == "Door" && drlcd)
                {
                    StartCoroutine(StartTimeText());
					// drlcd blocks further clicks until the coroutine clears the hint.
					drlcd = false;
                }
            }
        }
    }

    IEnumerator StartTimeText()
    {
        // The sequence runs only if the audio source is idle.
        if (!aus.isPlaying)
        {
            aus.clip = doorLocked;
            aus.Play();
            // The hint appears one second after the sound ends.
            yield return new WaitForSeconds(doorLocked.length + 1); 

			if(Lang.rus)
			{
				textDoorZadanie.text = "Странно, с обратной стороны замка воткнут ключ. Нужно зайти в дом с заднего выхода и вытащить его.";  
			}
			else if(Lang.eng)
			{
				textDoorZadanie.text = "Strangely, on the back of the lock key is stuck. It is necessary to go into the house from the rear exit and pull it out.";
			}
            else if (Lang.tur)
            {
                textDoorZadanie.text = "Garip, kilit anahtarının arkasındaki sıkıştı. Arka çıkış evine gidip onu çekin gerekir.";
            }
			else if (Lang.por)
			{
				textDoorZadanie.text = "Estranhamente, na parte traseira da chave de bloqueio está preso. É necessário ir para a casa da saída traseira e puxe-o para fora.";
			} 
			else if (Lang.isp)
			{
				textDoorZadanie.text = "Curiosamente, en la parte posterior de la tecla de bloqueo está atascado. Es necesario entrar en la casa de la salida posterior y tire de ella.";
			} 
            yield return new WaitForSeconds(15);
            // Clearing the hint and re-arming drlcd lets the player trigger the sound and hint
            // again.
            textDoorZadanie.text = null;
            drlcd = true;
        }
    }
}

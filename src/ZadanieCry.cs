/*
 * When the player enters, switches on the crying object and its ZadanieCry1 handler, shows a line
 * from 2 to 12 seconds, then removes this trigger.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ZadanieCry : MonoBehaviour 
{
	public ZadanieCry1 zdcry;
	public GameObject cryGO;
	public Text textCry;
    
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
			zdcry.enabled = true;
			cryGO.SetActive(true);
			StartCoroutine(CryText());
        }
    }

	IEnumerator CryText()
	{
		yield return new WaitForSeconds(2);
		textCry.text = "Кто это? Это доносится из соседней комнаты";
		yield return new WaitForSeconds(10);
		textCry.text = null;
		Destroy (gameObject);
	}
}

/*
 * Handles clicks on a locked door: within 3 units, a click on this transform plays the lock sound,
 * and after that sound shows a localized hint for 5 seconds. The knopka flag blocks repeats until
 * the hint clears. Disabling this component stops new clicks from being handled.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class NeedKey : MonoBehaviour 
{
	private float distance;
	public AudioClip doorLock;
	private AudioSource aus;
	private RaycastHit hit;
	public Text textNeedKey;
    private bool knopka;
    void Start () 
	{
		// Starts true, so the first click is handled, and it is set back to true only at the end
		// of TextNeedKey.
		knopka = true;
		aus = GetComponent<AudioSource>();
	}
	void Update () 
	{
		if(Input.GetMouseButtonDown(0)) 
		{ 
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
			distance = Vector3.Distance(GameObject.FindGameObjectWithTag("Player").transform.position, transform.position);
			if (distance < 3f && Physics.Raycast (ray, out hit) && hit.transform == transform && knopka) 
			{
				StartCoroutine(TextNeedKey());
				aus.clip = doorLock;
				aus.Play();
				knopka = false;
			} 
		}
	}
	IEnumerator TextNeedKey()
	{
		// The hint waits for the lock sound. For example, a 1-second clip shows the text at 1 s
		// and clears it at 6 s.
		yield return new WaitForSeconds(doorLock.length);
		if (Lang.rus) {textNeedKey.text = "Закрыто. Ключ должен быть в другой комнате.";}
		else if (Lang.eng) {textNeedKey.text = "Closed. The key must be in a different room.";}
		else if (Lang.tur) {textNeedKey.text = "Kapalı. Anahtar farklı bir oda olmalıdır.";}
		else if (Lang.por) {textNeedKey.text = "Fechado. A chave deve estar em uma sala diferente.";}
		else if (Lang.isp) {textNeedKey.text = "Cerrada. La clave debe estar en una habitación diferente.";}
		yield return new WaitForSeconds(5f);
		textNeedKey.text = null;
		knopka = true;
	}
}

/*
 * Toggles closing and opening the eyes by scaling two images vertically between 1 and 1.81 in
 * steps of 0.08. StartEyes stops any running animation first, so a toggle mid-animation starts
 * from the far end. ScrimOff is called only when a closing animation runs to the end.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class eyesClosed : MonoBehaviour 
{
	public GameObject imageOne;
	public GameObject imageTwo;
	public Text textEyes;
	public ScrimAI2 scr2;
	private bool open;
	
	void Start () 
	{
		if (Lang.rus) {textEyes.text = "Закрыть глаза";}
		else if (Lang.eng) {textEyes.text = "Close eyes";}
		else if (Lang.tur) {textEyes.text = "Gözlerinizi kapatın";}
		else if (Lang.por) {textEyes.text = "Feche os olhos";}
		else if (Lang.isp) {textEyes.text = "Cierra los ojos";}
		open = true;
	}
	public void StartEyes()
	{
		// Without this, both coroutines could write the scale in the same frame.
		StopAllCoroutines();
		open = !open;
		if (open) {StartCoroutine(EyesOpen());}
		else {StartCoroutine(EyesClose());}
	}
	IEnumerator EyesOpen()
	{
		float i = 1.81f;
		// From 1.81, the loop writes 11 values, 1.81 down to about 1.01, one every 0.01 s or per
		// frame, whichever is longer.
		while (i > 1)
		{
			imageOne.transform.localScale = new Vector3(1,i,1);
			imageTwo.transform.localScale = new Vector3(1,i,1);
			yield return new WaitForSeconds(0.01f);
			i-=0.08f;
		}
	}
	IEnumerator EyesClose()
	{
		float i = 1f;
		while (i < 1.81)
		{
			imageOne.transform.localScale = new Vector3(1,i,1);
			imageTwo.transform.localScale = new Vector3(1,i,1);
			yield return new WaitForSeconds(0.01f);
			i+=0.08f;
		}
		scr2.ScrimOff();
	}
}

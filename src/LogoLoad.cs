/*
 * After 2.5 seconds, fades the canvas group out over about 100 steps of 0.01 alpha, destroys it,
 * then calls admob.Reklama.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class LogoLoad : MonoBehaviour 
{	
	public CanvasGroup cnvs;
	public AdMobADS admob;

	void Start () 
	{
		StartCoroutine(LoadScene());
	}

	IEnumerator LoadScene()
	{
		yield return new WaitForSeconds(2.5f);

		float i = 1f;
		while(i>0f) 
		{ 
			cnvs.alpha=i; 
			yield return new WaitForSeconds(0.01f);
			// The float steps may not land exactly on 0, so the loop can run one step more.
			// Destroying the group afterwards removes whatever alpha is left.
			i-=0.01f;
		}
		Destroy(cnvs.gameObject);
		admob.Reklama();
	}
}

/*
 * Shows the elapsed game time as minutes:seconds, updated once per second. For example, 125.7 s
 * shows as 2:05.
 */
using UnityEngine;
using UnityEngine.UI;
public class timerTime : MonoBehaviour 
{
	public Text timer;
	private float vrem;
	
	void Start () 
	{
		InvokeRepeating("Timer", 0.0f, 1.0f);
	}
	void Timer()
	{
		vrem = Time.time;
		// The cast comes before the division, so both parts use whole seconds.
		timer.text = string.Format("{0}:{1:00}", (int)vrem/60, (int)vrem%60);
	}
}

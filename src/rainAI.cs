/*
 * Shows the rainAIGO object while the player is inside this trigger. On each physics step the
 * player stays, it sets the object's position and rotation from a fixed table chosen by myTrig.
 * Leaving hides the object again, except for trigger1, which leaves it visible.
 */
using UnityEngine;

public class rainAI : MonoBehaviour 
{
	public Transform rainAIGO;

	public Triggers myTrig;

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player") 
		{
			rainAIGO.gameObject.SetActive (true);
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.tag == "Player") {
			// For trigger1 the object stays shown after the player leaves.
			if (myTrig != Triggers.trigger1) 
			{
				rainAIGO.gameObject.SetActive (false);
			}
		}
	}

	void OnTriggerStay(Collider other)
	{

		if (other.tag == "Player") 
		{
			// Each case sets world rotation and position; only trigger3 turns the object 90
			// degrees about the vertical axis.
			switch (myTrig) 
			{
				// Для первого столкнения
				case Triggers.trigger1:
				rainAIGO.gameObject.transform.eulerAngles = new Vector3 (0, 0, 0);
				rainAIGO.position = new Vector3 (24.6f, 6, -165);
				break;
				// Для столкнения возле гаража
				case Triggers.trigger2:
				rainAIGO.gameObject.transform.eulerAngles = new Vector3 (0, 0, 0);
				rainAIGO.position = new Vector3 (-12.1f, 6, -160);
				break;
				// Для столкновения возле гардеробной
				case Triggers.trigger3:
				rainAIGO.gameObject.transform.eulerAngles = new Vector3 (0, 90, 0);
				rainAIGO.position = new Vector3 (5, 6, -146);
				break;
				// Для столкновения вне подвала
				case Triggers.trigger4:
				rainAIGO.gameObject.transform.eulerAngles = new Vector3 (0, 0, 0);
				rainAIGO.position = new Vector3 (24.6f, 8, -165);
				break;
			}
		}
	}

	/// <summary>
	/// Chosen per trigger object in the inspector to pick which placement applies.
	/// </summary>
	public enum Triggers
	{
		trigger1,
		trigger2,
		trigger3,
		trigger4
	}
}

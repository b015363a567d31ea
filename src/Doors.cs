/*
 * Opens and closes a door on click and plays the matching clip and sound once per change. A click
 * counts only within 3 units of the player, with a raycast of at most 4 units that hits this
 * transform, and only while no animation on GO and no door sound is playing. Update compares open
 * with animPl to find a state change, so each cross-fade starts once rather than every frame.
 */
using UnityEngine;

public class Doors : MonoBehaviour
{
	[HideInInspector]
	public bool open;
	public bool animPl;
	public AnimationClip anim;
	public AudioClip doorOpen;
	public AnimationClip animNazad;
	public AudioClip doorClosed;
	public GameObject GO;
	private float distance;
	private RaycastHit hit;
	void Start () 
	{
		open = false;
		animPl = false;
	}
	void Update () 
	{
		// Clicks during an animation or a door sound are ignored, which keeps a toggle from
		// reversing a clip halfway.
		if(Input.GetMouseButtonDown(0)) 
		{ 
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
			distance = Vector3.Distance(GameObject.FindGameObjectWithTag("Player").transform.position, transform.position);
			if (distance < 3f && Physics.Raycast (ray, out hit, 4f) && hit.transform == transform && !GO.GetComponent<Animation>().isPlaying && !GetComponent<AudioSource>().isPlaying) 
			{
				open = !open;
			} 
		}
		if (open)
		{
			// animPl records the state that was last animated. A change in open is acted on once,
			// and then animPl matches it.
			if (!animPl)
			{
				if (!GetComponent<AudioSource>().isPlaying)
				{
					GetComponent<AudioSource>().clip = doorOpen;
					GetComponent<AudioSource>().Play();
				}
				GO.GetComponent<Animation> ().CrossFade(anim.name);
				animPl = true;
			}
		}
		else
		{
			if (animPl)
			{
				if (!GetComponent<AudioSource>().isPlaying)
				{
					GetComponent<AudioSource>().clip = doorClosed;
					GetComponent<AudioSource>().Play();
				}
				GO.GetComponent<Animation> ().CrossFade(animNazad.name);
				animPl = false;
			}
		}
	}
}

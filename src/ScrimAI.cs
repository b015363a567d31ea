/*
 * Gives an agent-driven enemy sounds and door handling. Starting after two seconds, once a second
 * a stalled agent opens any closed Door within two units. Whenever the agent moves, a random
 * footstep clip plays, and the next one waits until the current clip ends.
 */
using UnityEngine;
using System.Collections;

public class ScrimAI : MonoBehaviour 
{
	public AudioClip[] fs;
	public AudioSource aus;
	private GameObject[] GO;
	private NavMeshAgent agent;  
	private bool fsb;
	public GameObject player;

	void Start () 
	{
		fsb = true;
		agent = GetComponent<NavMeshAgent>();
		GO = GameObject.FindGameObjectsWithTag("Door");
        InvokeRepeating("InvokeTest", 2.0f, 1.0f);
	}
	
	void InvokeTest () 
	{
        // Mathf.Round makes speeds of 0.5 or less count as stopped.
        if (Mathf.Round(agent.velocity.magnitude) == 0)
        {
            foreach (GameObject door in GO)
            {
                float distance = Vector3.Distance(transform.position, door.transform.position);
                if (gameObject.activeInHierarchy && distance < 2f)
                {
                    if (door.GetComponent<Doors>().open == false)
                    {
                        door.GetComponent<Doors>().open = true;
                    }
                }
            }
        }
	}

	void FixedUpdate () 
	{
		if (Mathf.Round (agent.velocity.magnitude) > 0 && fsb) 
		{
			StartCoroutine(FSEnemy());
			fsb = false;
		}
	}

	IEnumerator FSEnemy()
	{
		// fs must be non-empty; the int Random.Range excludes fs.Length, so the index is always
		// valid.
		int i = Random.Range (0, fs.Length); 
		aus.clip = fs [i];
		aus.PlayOneShot (aus.clip);
		// fsb stays false until the clip length plus 0.1 s has passed, so this script starts no
		// new step before then.
		yield return new WaitForSeconds (fs [i].length + 0.1f);
		fsb = true;
    }
}

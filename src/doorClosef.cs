/*
 * Stages a door scare. Entering the trigger the first time shuts the door and locks it for the
 * length of its closing sound. After that, a click on that door from within 3 units plays two
 * sounds in turn, then shows the scare canvas and scrimer while locking the player. The two
 * images' vertical scale animates up and back down. Finally a localized line appears, dc2 is
 * activated, doc's page opens after 10 seconds, and this object removes itself.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson; 
using System.Collections;

public class doorClosef : MonoBehaviour 
{
    public GameObject imageOne;
    public GameObject imageTwo;
    public Text textEyes;
    public Doors door;
    public Transform target;
    private float distance;
    private RaycastHit hit;
    private GameObject player;
    public GameObject scrimer;
    private bool trig;
    private bool openD;
    private float audioDlina;
    private FirstPersonController fpc;
	public GameObject Docs2;
	public AudioClip aud;
	public AudioClip aud2;
	private AudioSource aus;
	public GameObject dc2;
	public Docs2 doc;
	public GameObject canvasEyesDemo;


    void Start()
    {
		aus = GetComponent<AudioSource> ();
        fpc = GameObject.FindGameObjectWithTag("Player").GetComponent<FirstPersonController>();
        // Trig keeps the door disabled for this clip length plus 0.4 s, so a 1.2 s clip gives
        // about 1.6 s.
        audioDlina = door.doorClosed.length;
        openD = false;
        trig = false;
        player = GameObject.FindGameObjectWithTag("Player");
    }

	void OnTriggerEnter (Collider coll)
	{
		// trig makes only the first entry count.
		if (coll.tag == "Player" && !trig)
		{
			trig = true; 
			if (door.open) 
			{
				door.open = false;
			}
			StartCoroutine (Trig ());
		}
	} 

	IEnumerator Trig()
	{
		yield return new WaitForSeconds (0.1f); 
		// Disabling the Doors component keeps the door unusable while it closes; openD is armed
		// only once it is re-enabled.
		door.enabled = false;
		yield return new WaitForSeconds (audioDlina + 0.4f);
		openD = true;
		door.enabled = true; 
	}

    void Update()
    {
        if (Input.GetMouseButtonDown(0) && openD)
        {

            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            distance = Vector3.Distance(player.transform.position, door.gameObject.transform.position);

            if (distance < 3)
            {
                // Both checks must pass: the player within 3 units of the door, and a ray of at
                // most 4 units hitting the door's own transform.
                if (Physics.Raycast(ray, out hit, 4))
                {
                    if (hit.transform == door.transform)
                    {
                        // openD is cleared first so further clicks cannot start Scrimer again.
                        openD = false; 
                        StartCoroutine(Scrimer());
                    }
                }
            }
        }
    }

    IEnumerator Scrimer()
    {
		yield return new WaitForSeconds (1);
		aus.clip = aud;
		aus.Play ();
		yield return new WaitForSeconds (aud.length);
		aus.clip = aud2;
		aus.Play ();
		yield return new WaitForSeconds (aud2.length);
		canvasEyesDemo.SetActive (true);
        scrimer.SetActive(true);
		scrimer.GetComponent<AudioSource> ().Play ();
        fpc.enabled = false;
        yield return new WaitForSeconds(1);
		// Scale Y steps 1, 1.08 and so on up to about 1.80: eleven steps of at least 0.01 s each.
		for (float timer = 1; timer < 1.81f; timer += 0.08f) 
        {
            imageOne.transform.localScale = new Vector3(1, timer, 1);
            imageTwo.transform.localScale = new Vector3(1, timer, 1);
            yield return new WaitForSeconds(0.01f);
        }
        scrimer.SetActive(false); 
        yield return new WaitForSeconds(1);
		// The reverse steps from 1.81 down to about 1.01, stopping once the value is no longer
		// above 1.
		for (float timer = 1.81f; timer > 1; timer -= 0.08f) 
        {
            imageOne.transform.localScale = new Vector3(1,timer,1);
            imageTwo.transform.localScale = new Vector3(1, timer, 1);
            yield return new WaitForSeconds(0.01f);
        }
		Destroy (canvasEyesDemo);
        fpc.enabled = true; 
		if(Lang.rus)
		{
			textEyes.text = "Что это было? Я закрыл глаза и она пропала!";
		}
		else if(Lang.eng)
		{
			textEyes.text = "What was it? I closed my eyes and she was gone!"; 
		}
        else if (Lang.tur)
        {
            textEyes.text = "Ne oldu? Gözlerimi kapadım ve o gitmişti!";
        }
		else if (Lang.por)
		{
			textEyes.text = "O que foi? Fechei os olhos e ela tinha ido embora!";
		} 
		else if (Lang.isp)
		{
			textEyes.text = "¿Qué fue? Cerré los ojos y ella se había ido!";
		} 
		dc2.SetActive (true); 
		yield return new WaitForSeconds (10);
		textEyes.text = null;
		// PageON runs only after the line is cleared; destroying this object then ends the scare
		// for good.
		doc.PageON (); 
		Destroy (gameObject);  
    }
}

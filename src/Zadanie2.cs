/*
 * Handles a one-time door unlock. A click on a Door-tagged object while the player is in this
 * trigger enables door4 and needKey, plays the sound and removes the key object. It then enables
 * scriptDoor, shows a localized message for 12 seconds, and destroys the task trigger and this
 * object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Zadanie2 : MonoBehaviour {

	public Doors scriptDoor;
	public Text textDoorZadanie;
	public AudioClip doorLocked;
	public GameObject triggerZadanie;
	public GameObject keyGO;
	public Doors door4;
	public NeedKey needKey;
	private AudioSource aus; 
    private RaycastHit hit; 
    private bool proverka;  

    void Start()
    {
        proverka = true; 
        aus = GetComponent<AudioSource>();
    }
    void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player" && Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast (ray, out hit))
            {
                if (hit.transform.tag == "Door" && proverka)
                {
                    StartCoroutine(StartTimeText()); 
                    // proverka is not set back to true anywhere here, so the sequence can run
                    // once.
                    proverka = false;  
                }
            }
        }
    }
    
    IEnumerator StartTimeText()
    {
		if (!aus.isPlaying) 
		{
			door4.enabled = true; 
			needKey.enabled = true; 
			aus.clip = doorLocked;
			aus.Play ();
			// The key object is removed at once, before the sound finishes.
			Destroy (keyGO); 
			yield return new WaitForSeconds (doorLocked.length);
			// scriptDoor becomes active only after the sound has ended.
			scriptDoor.enabled = true; 
			// This Russian default is replaced below when a Lang flag is set.
			textDoorZadanie.text = "Отлично. Теперь можно подняться на второй этаж.";

			if(Lang.rus)
			{
				textDoorZadanie.text = "Отлично. Теперь можно подняться на второй этаж.";
			}
			else if(Lang.eng)
			{
				textDoorZadanie.text = "Excellent. Now you can climb to the second floor.";
			}
            else if (Lang.tur)
            {
                textDoorZadanie.text = "Mükemmel. Şimdi ikinci katta tırmanmaya.";
            }
			else if (Lang.por)
			{
				textDoorZadanie.text = "Excelente. Agora você pode subir até o segundo andar.";
			} 
			else if (Lang.isp)
			{
				textDoorZadanie.text = "Excelente. Ahora se puede subir a la segunda planta.";
			} 
			Destroy (triggerZadanie); 
			yield return new WaitForSeconds (12);
			textDoorZadanie.text = null;
			// The text is cleared before this object is destroyed, because nothing would clear it
			// afterwards.
			Destroy (gameObject);
		}
    }
}

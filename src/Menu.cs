/*
 * Runs the main menu: a localized play label, loading the "game" scene with percentage progress,
 * two external web pages and quitting. The label is rewritten every frame, so a language change
 * shows at once. While loading, the progress text replaces the label in the same frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Menu : MonoBehaviour 
{
	public Text textPlay;
	private AsyncOperation async;
	private bool activeProgress;
	private float proc;
	public RectTransform rct;

	// Use this for initialization
	void Start ()
	{
		activeProgress = false;
		if (Lang.rus) {textPlay.text = "играть";}
		else if (Lang.eng) {textPlay.text = "play";}
		else if (Lang.tur) {textPlay.text = "oynamak";}
		else if (Lang.por) {textPlay.text = "jogar";}
		else if (Lang.isp) {textPlay.text = "jugar";}
	}

	// Update is called once per frame
	void Update () 
	{
		if (Lang.rus) {textPlay.text = "играть";}
		else if (Lang.eng) {textPlay.text = "play";}
		else if (Lang.tur) {textPlay.text = "oynamak";}
		else if (Lang.por) {textPlay.text = "jogar";}
		else if (Lang.isp) {textPlay.text = "jugar";}
		if (activeProgress)
		{
			// Adding 0.1 makes progress reach 100 percent. For example, a progress of 0.9 gives
			// (0.9 + 0.1) × 100 = 100, shown with no decimals.
			proc = async.progress +0.1f;
			proc *= 100;
			if (Lang.rus) {textPlay.text = "загрузка.. "+proc.ToString ("n0") + "%";}
			else if (Lang.eng) {textPlay.text = "loading.. "+proc.ToString ("n0") + "%";}
			else if (Lang.tur) {textPlay.text = "yükleme.. "+proc.ToString ("n0") + "%";}
			else if (Lang.por) {textPlay.text = "carregamento.. "+proc.ToString ("n0") + "%";}
			else if (Lang.isp) {textPlay.text = "loading.. "+proc.ToString ("n0") + "%";}
		}
	}
	public void Play()
	{
		// Widens the label area so the longer loading text fits.
		rct.sizeDelta = new Vector2 (600f, 100f);
		activeProgress = true;
		// Play sets activeProgress before async is assigned. Both happen in the same call, so
		// Update sees async set when it reads progress.
		async = Application.LoadLevelAsync("game");
	}
	public void OpenURL()
	{
		Application.OpenURL ("https://vk.com/symetia");
	}
	public void OpenURL_GP()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=SymeTia");
	}
	public void Exit()
	{
		Application.Quit();
	}
}

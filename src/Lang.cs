/*
 * Holds the current language as five static flags that the other scripts read, and stores the
 * choice in PlayerPrefs under one key. Start restores the saved code, or selects Russian when
 * nothing is saved. Each On method sets exactly one flag, clears the others and saves immediately,
 * so the choice survives restarts. Update shows the sprite for the active language every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lang : MonoBehaviour
{
    /// <summary>
    /// Static, so the value stays across scene loads and every script sees the same language. It
    /// starts true, so Russian applies before Start runs.
    /// </summary>
    public static bool rus = true;
    public static bool eng;
    public static bool tur;
    public static bool por;
    public static bool isp;
    public Image imageUI;
    public Sprite[] imageLang;

    void Start()
    {
        if (PlayerPrefs.HasKey("LangEvilnessa"))
        {
            // A saved code that matches no case leaves the flags as they are.
            switch (PlayerPrefs.GetString("LangEvilnessa"))
            {
                case "rus":
                    RusOn();
                    break;
                case "eng":
                    EngOn();
                    break;
                case "tur":
                    TurOn();
                    break;
                case "por":
                    PorOn();
                    break;
                case "isp":
                    IspOn();
                    break;
            }
        }
        else
        {
            RusOn();
        }
    }

    public void RusOn()
    {
        // Every On method clears the other four flags, because readers test them in an if-else
        // chain, and a second true flag would be ignored or take over.
        rus = true;
        eng = false;
        tur = false;
        por = false;
        isp = false;
        PlayerPrefs.SetString("LangEvilnessa", "rus");
        PlayerPrefs.Save();
    }

    public void EngOn()
    {
        rus = false;
        eng = true;
        tur = false;
        por = false;
        isp = false;
        PlayerPrefs.SetString("LangEvilnessa", "eng");
        PlayerPrefs.Save();
    }

    public void TurOn()
    {
        rus = false;
        eng = false;
        tur = true;
        por = false;
        isp = false;
        PlayerPrefs.SetString("LangEvilnessa", "tur");
        PlayerPrefs.Save();
    }

    public void PorOn()
    {
        rus = false;
        eng = false;
        tur = false;
        por = true;
        isp = false;
        PlayerPrefs.SetString("LangEvilnessa", "por");
        PlayerPrefs.Save();
    }

    public void IspOn()
    {
        rus = false;
        eng = false;
        tur = false;
        por = false;
        isp = true;
        PlayerPrefs.SetString("LangEvilnessa", "isp");
        PlayerPrefs.Save();
    }

    void Update()
    {
        // imageLang needs at least five entries, indexed in the order rus, eng, tur, por, isp.
        if (rus)
            imageUI.sprite = imageLang[0];
        else if (eng)
            imageUI.sprite = imageLang[1];
        else if (tur)
            imageUI.sprite = imageLang[2];
        else if (por)
            imageUI.sprite = imageLang[3];
        else if (isp)
            imageUI.sprite = imageLang[4];
    }
}

// What Unity's scene files would hold, built in code: objects, names, tags, positions,
// colliders, components with their fields wired, button and slider listeners, placeholder
// clips and blank sprites.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	public static void Register ()
	{
		Host.AddScene ("menu", Menu);
		Host.AddScene ("game", Game);
		Host.AddScene ("controls", Controls);
	}

	static GameObject Obj (string name, Vector3 position, Transform parent = null, string tag = "Untagged", bool active = true)
	{
		GameObject g = new GameObject (name) { tag = tag };
		g.transform.parent = parent;
		g.transform.position = position;
		g.SetActive (active);
		return g;
	}

	static GameObject Obj (string name, Transform parent, bool active = true)
	{
		return Obj (name, parent == null ? Vector3.zero : parent.position, parent, "Untagged", active);
	}

	static T Add<T> (GameObject g) where T : Component, new()
	{
		return g.AddComponent<T> ();
	}

	static Collider Box (GameObject g, float x, float y, float z, bool trigger = false)
	{
		Collider c = g.AddComponent<Collider> ();
		c.size = new Vector3 (x, y, z);
		c.isTrigger = trigger;
		return c;
	}

	static Text Text (string name, Transform parent, bool active = true)
	{
		return Add<Text> (Obj (name, parent, active));
	}

	static Image Image (string name, Transform parent, string sprite = null)
	{
		Image image = Add<Image> (Obj (name, parent));
		image.sprite = sprite == null ? null : Sprite (sprite);
		return image;
	}

	static Button Button (string name, Transform parent, Action onClick, bool active = true)
	{
		GameObject g = Obj (name, parent, active);
		Button b = Add<Button> (g);
		b.image = Add<Image> (g);
		b.onClick.AddListener (onClick);
		return b;
	}

	static AudioClip Clip (string name, float length = 1.5f)
	{
		return new AudioClip { name = name, length = length };
	}

	static Sprite Sprite (string name)
	{
		return new Sprite { name = name };
	}

	static AudioSource Audio (GameObject g, AudioClip clip = null, bool loop = false)
	{
		AudioSource aus = Add<AudioSource> (g);
		aus.clip = clip;
		aus.loop = loop;
		return aus;
	}

	static void Menu ()
	{
		Add<oFps> (Obj ("oFps", null));
		GameObject canvas = Obj ("canvasMenu", null);

		Lang lang = Add<Lang> (Obj ("Lang", canvas.transform));
		lang.imageUI = Image ("flag", lang.transform);
		lang.imageLang = new[] { Sprite ("rus"), Sprite ("eng"), Sprite ("tur"), Sprite ("por"), Sprite ("isp") };
		Button ("RusOn", lang.transform, lang.RusOn);
		Button ("EngOn", lang.transform, lang.EngOn);
		Button ("TurOn", lang.transform, lang.TurOn);
		Button ("PorOn", lang.transform, lang.PorOn);
		Button ("IspOn", lang.transform, lang.IspOn);

		Menu menu = Add<Menu> (Obj ("Menu", canvas.transform));
		menu.textPlay = Text ("textPlay", menu.transform);
		menu.rct = Add<RectTransform> (menu.textPlay.gameObject);
		Button ("Play", menu.transform, menu.Play);
		Button ("OpenURL", menu.transform, menu.OpenURL);
		Button ("OpenURL_GP", menu.transform, menu.OpenURL_GP);
		Button ("Exit", menu.transform, menu.Exit);

		AdMobADS ads = Add<AdMobADS> (Obj ("AdMobADS", null));
		ads.adUnitId = AdUnitId;
		GameObject logo = Obj ("logo", null);
		Image ("logoImage", logo.transform, "logo");
		LogoLoad logoLoad = Add<LogoLoad> (Obj ("LogoLoad", null));
		logoLoad.cnvs = Add<CanvasGroup> (logo);
		logoLoad.admob = ads;
	}

	// The ad service's published sample interstitial id, for tries.
	const string AdUnitId = "ca-app-pub-3940256099942544/1033173712";
}

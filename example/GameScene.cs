// The scene "game": the house at night. The player starts outside, north of the house; the
// house (the rain zone) spans x -20 to 140 and z -260 to -180. Things that are clicked stand
// at eye height (1.6); doors stand apart, so that no click reaches two of them; zones are 4 by 5.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.ImageEffects;

public static partial class Scenes
{
	static void Game ()
	{
		Add<oFps> (Obj ("oFps", null));
		AdMobADS ads = Add<AdMobADS> (Obj ("AdMobADS", null));
		ads.adUnitId = AdUnitId;

		GameObject player = Obj ("Player", new Vector3 (0, 1, -150), null, "Player");
		Add<CharacterController> (player).size = new Vector3 (0.6f, 2, 0.6f);
		FirstPersonController fpc = Add<FirstPersonController> (player);
		Pause pause = Add<Pause> (player);
		IntPart intPart = Add<IntPart> (player);
		GameObject cam = Obj ("MainCamera", new Vector3 (0, 1.6f, -150), player.transform, "MainCamera");
		Add<Camera> (cam);
		BlurOptimized blur = Add<BlurOptimized> (cam);
		NoiseAndScratches ns = Add<NoiseAndScratches> (cam);
		NoiseAndScratches ns2 = Add<NoiseAndScratches> (cam);
		blur.enabled = ns.enabled = ns2.enabled = false;
		Audio (cam, Clip ("rain"), true);
		Add<FPS> (cam);

		Transform hud = Obj ("canvasHUD", null).transform;
		Button ("PauseOn", hud, pause.PauseOn);
		GameObject canvasPause = Obj ("canvasPause", null, false);
		pause.canvasPause = canvasPause;
		Transform cp = canvasPause.transform;
		pause.textPause = Text ("textPause", cp);
		pause.textSlVol = Text ("textSlVol", cp);
		pause.sld = Add<Slider> (Obj ("sld", cp));
		pause.sld.onValueChanged.AddListener (pause.VolumeGame);
		Button ("PauseOff", cp, pause.PauseOff);
		Button ("Replay", cp, pause.Replay);
		Button ("MainMenu", cp, pause.MainMenu);
		Button ("Exit", cp, pause.Exit);
		pause.textZanovo = Text ("textZanovo", cp);
		pause.textMenu = Text ("textMenu", cp);
		pause.textExit = Text ("textExit", cp);
		pause.textZanovo7 = Text ("textZanovo7", cp);
		pause.textMenu7 = Text ("textMenu7", cp);
		pause.textExit7 = Text ("textExit7", cp);

		StartScene intro = Add<StartScene> (Obj ("StartScene", null));
		intro.textSS = Text ("textSS", intro.transform);
		intro.buttonClose = Button ("buttonClose", intro.transform, intro.ButtonClose, false);
		intro.closeButton = Text ("closeButton", intro.buttonClose.transform);

		// Outside: the front door, locked, and the back door with the key in its lock.
		GameObject frontDoor = Obj ("frontDoor", new Vector3 (0, 1.6f, -180.5f), null, "Door");
		Box (frontDoor, 1, 3, 0.2f);
		Zadanie zadanie = Add<Zadanie> (Zone ("Zadanie", 0, -177));
		Audio (zadanie.gameObject);
		zadanie.doorGO = frontDoor.transform;
		zadanie.textDoorZadanie = Text ("textDoorZadanie", hud);
		zadanie.doorLocked = Clip ("doorLocked");

		Doors backDoor = Door ("backDoor", 40, -180.5f, false);
		Zadanie2 zadanie2 = Add<Zadanie2> (Zone ("Zadanie2", 40, -177));
		Audio (zadanie2.gameObject);
		zadanie2.scriptDoor = backDoor;
		zadanie2.textDoorZadanie = zadanie.textDoorZadanie;
		zadanie2.doorLocked = zadanie.doorLocked;
		zadanie2.triggerZadanie = zadanie.gameObject;
		zadanie2.keyGO = Obj ("keyGO", new Vector3 (40.4f, 1.4f, -180.3f));
		zadanie2.door4 = Door ("door4", 40, -200, false);

		// Inside: a plain door, the locked inner door and the key that opens it.
		Door ("Doors1", 0, -200);
		Doors innerDoor = Door ("innerDoor", 20, -200, false);
		NeedKey needKey = Add<NeedKey> (innerDoor.gameObject);
		needKey.enabled = false;
		needKey.doorLock = zadanie.doorLocked;
		needKey.textNeedKey = Text ("textNeedKey", hud);
		zadanie2.needKey = needKey;

		GameObject keyParent = Obj ("keyGOParent", new Vector3 (60, 1.6f, -200));
		GameObject keyObj = Obj ("key", keyParent.transform.position, keyParent.transform, "Key");
		Box (keyObj, 0.3f, 0.3f, 0.3f);
		Add<MeshRenderer> (keyObj);
		Audio (keyObj);
		KeyPickup key = Add<KeyPickup> (keyObj);
		key.keyGOParent = keyParent;
		key.needKeySript = needKey;
		key.doorScript = innerDoor;
		key.keySound = Clip ("keySound");
		key.textCry = Text ("textCry", hud);

		// The crying behind a door, and the background sound it stops.
		Doors cryDoor = Door ("cryDoor", 80, -205);
		ZadanieCry1 zdcry = Add<ZadanieCry1> (cryDoor.gameObject);
		zdcry.enabled = false;
		zdcry.cryGO = Obj ("cryGO", new Vector3 (80, 1.6f, -207), null, "Untagged", false);
		Audio (zdcry.cryGO, Clip ("cry"), true);
		zdcry.fon = Obj ("fon", Vector3.zero);
		Audio (zdcry.fon, Clip ("fon"), true);
		key.zdcry = zdcry;
		key.cryGO = zdcry.cryGO;
		ZadanieCry cry = Add<ZadanieCry> (Zone ("ZadanieCry", 80, -200));
		cry.zdcry = zdcry;
		cry.cryGO = zdcry.cryGO;
		cry.textCry = key.textCry;

		// The three notes share one canvas; each has its own close button.
		GameObject canvasDocs = Obj ("canvasDocs", null, false);
		Text textDoc = Text ("textDoc", canvasDocs.transform);
		Docs docs = Note<Docs> ("Docs", 0, true);
		docs.readDoc = Text ("readDoc", hud);
		docs.textDoc = textDoc;
		docs.canvasDocs = canvasDocs;
		docs.pageSound = Clip ("pageSound");
		docs.ButtonClosed = Button ("ButtonClosed", canvasDocs.transform, docs.PageOFF).gameObject;
		pause.dc = docs;

		Docs2 docs2 = Note<Docs2> ("Docs2", 40, false);
		docs2.readDoc = Text ("readDoc2", hud);
		docs2.textDoc = textDoc;
		docs2.canvasDocs = canvasDocs;
		docs2.pageSound = docs.pageSound;
		docs2.ButtonClosed2 = Button ("ButtonClosed2", canvasDocs.transform, docs2.PageOFF);
		docs2.ButtonClosed2.interactable = false;
		pause.dc2 = docs2;

		Docs3 docs3 = Note<Docs3> ("Docs3", 60, false);
		docs3.readDoc = Text ("readDoc3", hud);
		docs3.textDoc = textDoc;
		docs3.canvasDocs = canvasDocs;
		docs3.pageSound = docs.pageSound;
		docs3.ButtonClosed3 = Button ("ButtonClosed3", canvasDocs.transform, docs3.PageOFF);
		docs3.ButtonClosed3.interactable = false;
		docs3.canvasEnd = Obj ("canvasEnd", null, false);
		docs3.aud = Clip ("aud", 3);
		docs3.ads = ads;

		// The slam zone, armed by note 1: the door behind shuts, then the screamer.
		doorClosef slam = Add<doorClosef> (Zone ("doorClosef", 20, -231));
		slam.gameObject.SetActive (false);
		docs.doorClosef = slam.gameObject;
		Audio (slam.gameObject);
		slam.door = Door ("doorSlam", 20, -236);
		slam.target = slam.door.transform;
		slam.canvasEyesDemo = Obj ("canvasEyesDemo", null, false);
		slam.imageOne = Image ("eyelidTop", slam.canvasEyesDemo.transform, "eyelid").gameObject;
		slam.imageTwo = Image ("eyelidBottom", slam.canvasEyesDemo.transform, "eyelid").gameObject;
		slam.textEyes = Text ("textEyes", hud);
		slam.scrimer = Obj ("scrimer", new Vector3 (20, 1.6f, -234), null, "Untagged", false);
		Audio (slam.scrimer, Clip ("scrimer"));
		slam.aud = Clip ("aud");
		slam.aud2 = Clip ("aud2");
		slam.Docs2 = slam.dc2 = docs2.gameObject;
		slam.doc = docs2;

		// The ghost that comes after note 2, and the eyes that send her away.
		ScrimAI2 scr2 = Add<ScrimAI2> (Obj ("ScrimAI2", Vector3.zero));
		scr2.enabled = false;
		docs2.scr2 = docs3.scr2 = scr2;
		GameObject ghost = Obj ("scrim", new Vector3 (40, 1.6f, -240), null, "Untagged", false);
		Add<Vidno> (ghost);
		Add<MeshRenderer> (ghost);
		Audio (ghost);
		scr2.scrim = ghost.transform;
		scr2.scrimSound = Clip ("scrimSound");
		scr2.canvasGameOver = Obj ("canvasGameOver", null, false);
		scr2.textGameOver = Text ("textGameOver", scr2.canvasGameOver.transform);
		scr2.textMainMenu = Text ("textMainMenu", scr2.canvasGameOver.transform);
		Button ("MainMenu2", scr2.canvasGameOver.transform, scr2.MainMenu);
		scr2.cGr = new[] { Add<CanvasGroup> (hud.gameObject) };
		scr2.blur = blur;
		scr2.ns = ns;
		scr2.ns2 = ns2;
		scr2.animator = Add<Animator> (cam);
		scr2.aus2 = Audio (scr2.gameObject);
		scr2.deadSound = Clip ("deadSound", 2);
		GameObject groupScrim = Obj ("groupScrim", null, false);
		Image ("scrimImage", groupScrim.transform, "scrim");
		scr2.groupScrim = Add<CanvasGroup> (groupScrim);
		GameObject canvasEyes = Obj ("CanvasEyes", null, false);
		docs2.CanvasEyes = canvasEyes;
		eyesClosed eyes = Add<eyesClosed> (canvasEyes);
		eyes.imageOne = Image ("eyelidTop2", canvasEyes.transform, "eyelid").gameObject;
		eyes.imageTwo = Image ("eyelidBottom2", canvasEyes.transform, "eyelid").gameObject;
		eyes.textEyes = Text ("textEyes2", canvasEyes.transform);
		eyes.scr2 = scr2;
		scr2.buttonEyes = Button ("buttonEyes", canvasEyes.transform, eyes.StartEyes);

		// The photo parts, shown by note 2 and spread over the spawn points.
		gen gen = Add<gen> (Obj ("gen", Vector3.zero));
		GameObject parts = Obj ("parts", null, false);
		GameObject canvasParts = Obj ("canvasParts", null, false);
		docs2.goPosleDC2 = new[] { parts, canvasParts };
		for (int i = 1; i <= 15; i++)
			gen.spawnPoint.Add (Obj ("spawn" + i, new Vector3 (5 * i - 5, 1.6f, -250)).transform);
		for (int i = 1; i <= 13; i++)
		{
			GameObject part = Obj ("part" + i, new Vector3 (0, 1.6f, -255), parts.transform);
			Box (part, 0.4f, 0.4f, 0.4f);
			Add<MeshRenderer> (part);
			Audio (part);
			Add<PickupParts> (part).partSound = Clip ("partSound", 1);
			gen.parts.Add (part);
		}
		intPart.textPart = Text ("textPart", canvasParts.transform);
		intPart.textVse = Text ("textVse", hud);
		intPart.GO = new[] { docs3.gameObject };
		intPart.textEnd = Text ("textEnd", docs3.canvasEnd.transform);
		intPart.textMainMenu = Text ("textMainMenu2", docs3.canvasEnd.transform);
		Button ("MainMenu3", docs3.canvasEnd.transform, pause.MainMenu);

		// The picture that screams.
		kartinaScrim kartina = Add<kartinaScrim> (Zone ("kartinaScrim", 80, -230));
		Audio (kartina.gameObject);
		kartina.kartina1 = Obj ("kartina1", new Vector3 (80, 1.6f, -233), null, "Kartina");
		Box (kartina.kartina1, 1, 1, 0.1f);
		kartina.kartina2 = Obj ("kartina2", new Vector3 (80, 1.6f, -233), null, "Kartina", false);
		Box (kartina.kartina2, 1, 1, 0.1f);
		kartina.textKartina = Text ("textKartina", hud);
		kartina.scrimSound = Clip ("scrimSound");

		// The way out that locks behind the player.
		closeExit exit = Add<closeExit> (Zone ("closeExit", 100, -200));
		exit.doors = new[] { Door ("exitDoor1", 97, -204), Door ("exitDoor2", 103, -204) };
		List<noOpen> locks = new List<noOpen> ();
		Text textLock = Text ("textLock", hud);
		foreach (Doors door in exit.doors)
		{
			noOpen lockScript = Add<noOpen> (door.gameObject);
			lockScript.enabled = false;
			lockScript.textLock = textLock;
			lockScript.lockSound = zadanie.doorLocked;
			locks.Add (lockScript);
		}
		exit.noOpenScript = locks.ToArray ();

		// The walking ghost, who opens the door she stops by.
		Door ("ghostDoor", 120, -200);
		GameObject walker = Obj ("NavMesh", new Vector3 (120, 1, -215));
		Add<NavMeshAgent> (walker);
		Add<NavMesh> (walker).Target = Obj ("Target", new Vector3 (120, 1, -201.5f)).transform;
		ScrimAI walk = Add<ScrimAI> (walker);
		walk.fs = new[] { Clip ("fs1", 0.5f), Clip ("fs2", 0.5f) };
		walk.aus = Audio (walker);
		walk.player = player;

		// The rain, the house and the rain ghost's zones.
		rain house = Add<rain> (Obj ("rain", new Vector3 (60, 2, -220)));
		Box (house.gameObject, 160, 6, 80, true);
		house.Player = player.transform;
		house.rainGO = Obj ("rainGO", player.transform.position);
		house.fpc = fpc;
		house.fsGrass = new[] { Clip ("grass1", 0.4f), Clip ("grass2", 0.4f) };
		house.fsWood = new[] { Clip ("wood1", 0.4f), Clip ("wood2", 0.4f) };
		fpc.m_FootstepSounds = house.fsGrass;
		Transform rainGhost = Obj ("rainAIGO", new Vector3 (-10, 6, -150), null, "Untagged", false).transform;
		for (int i = 1; i <= 4; i++)
		{
			rainAI zone = Add<rainAI> (Zone ("rainAI" + i, -10, -160 + 10 * i));
			zone.rainAIGO = rainGhost;
			zone.myTrig = (rainAI.Triggers)(i - 1);
		}

		// Ambience.
		Add<timerTime> (Obj ("timerTime", hud)).timer = Text ("timer", hud);
		GameObject candle = Obj ("svecha", new Vector3 (0, 1, -205));
		Add<svechaRandom> (candle).svecha = Add<Light> (candle);
		Add<heafRandom> (Obj ("heafRandom", Vector3.zero)).Head = Obj ("Head", new Vector3 (40, 1.6f, -245));
		Add<lookatt> (Obj ("lookatt", new Vector3 (20, 1.6f, -245))).target = player.transform;
	}

	static GameObject Zone (string name, float x, float z)
	{
		GameObject g = Obj (name, new Vector3 (x, 2, z));
		Box (g, 4, 4, 5, true);
		return g;
	}

	static Doors Door (string name, float x, float z, bool enabled = true)
	{
		GameObject g = Obj (name, new Vector3 (x, 1.6f, z), null, "Door");
		Box (g, 1, 3, 0.2f);
		Audio (g);
		Animation animation = Add<Animation> (g);
		Doors door = Add<Doors> (g);
		door.anim = new AnimationClip { name = "anim" };
		door.animNazad = new AnimationClip { name = "animNazad" };
		animation.AddClip (door.anim, door.anim.name);
		animation.AddClip (door.animNazad, door.animNazad.name);
		door.doorOpen = Clip ("doorOpen");
		door.doorClosed = Clip ("doorClosed");
		door.GO = g;
		door.enabled = enabled;
		return door;
	}

	static T Note<T> (string name, float x, bool active) where T : Component, new()
	{
		GameObject g = Obj (name, new Vector3 (x, 1.6f, -230), null, "Page", active);
		Box (g, 0.5f, 0.5f, 0.1f);
		Audio (g);
		return Add<T> (g);
	}
}

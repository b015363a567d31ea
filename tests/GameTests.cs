/*
 * Drives the "game" scene through Play's command strings (goto, click, press, wait, look, axis,
 * slide) and checks the text screen that each batch returns, the printed log, component flags and
 * transforms. Begin gives a fresh English game with the intro closed, and NoteTwoClosed builds on
 * it to reach the parts hunt, so most tests start from one of these two points in the story.
 * Active and WaitFor read whether an object exists and is shown. Play.Start gives each test its
 * own PlayerPrefs file, and tests run one at a time because they share statics such as
 * Time.timeScale and AudioListener.volume.
 */
using System.Linq;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class GameTests
{
	// The game in English, the intro closed.
	static void Begin ()
	{
		// Passing true sets Lang.eng, so the text checks below match English strings.
		Play.Start ("game", true);
		// The intro's close button only appears after about four seconds, so five seconds is
		// enough to press it.
		Play.Do ("wait 5", "press buttonClose");
	}

	static bool Active (string name)
	{
		// A destroyed or unfound object gives null, and activeInHierarchy is false under a hidden
		// parent, so both cases count as not active.
		GameObject g = Host.Find (name);
		return g != null && g.activeInHierarchy;
	}

	// Note 1 read, the slam and screamer through, note 2 opened by them and closed.
	static void NoteTwoClosed ()
	{
		Begin ();
		// Reading note 1 arms the doorClosef trigger, then the door slam and screamer play out,
		// and seventeen seconds covers the delay until note 2 opens on its own.
		Play.Do ("goto Docs", "click Docs", "press ButtonClosed", "goto doorClosef", "wait 2", "goto doorSlam", "click doorSlam", "wait 17");
		// Checking note 2's text here makes a timing change fail at this point rather than
		// somewhere later.
		Assert.Contains ("Find all of my photos", Play.Do ("wait 0.1"));
		Play.Do ("press ButtonClosed2");
	}

	static void WaitFor (string name)
	{
		// Polls at most 120 times at 0.1 s, so about 12 s of game time, and then asserts, so an
		// object that never shows fails instead of looping.
		for (int i = 0; i < 120 && !Active (name); i++)
			Play.Do ("wait 0.1");
		Assert.True (Active (name));
	}

	[Fact]
	public void IntroHoldsThePlayerUntilClosed ()
	{
		Assert.Contains ("textSS: I recently bought a house", Play.Start ("game", true));
		// Do returns only the last command's screen. Pushing forward for a second neither moves
		// the player nor lets the hidden button be pressed.
		Assert.Equal ("can't press buttonClose", Play.Do ("axis Vertical 1", "wait 1", "press buttonClose"));
		Assert.DoesNotContain ("closeButton", Commands.Screen ());
		// Precision 2 means z must round to -150.00, so the player has stayed put.
		Assert.Equal (-150, Host.Find ("Player").transform.position.z, 2);
		Assert.Contains ("closeButton: [Close]", Play.Do ("wait 4"));
		Play.Do ("press buttonClose", "wait 1");
		Assert.Null (Host.Find ("StartScene"));
		// Moving past -148 within a second of closing shows that walking is no longer blocked.
		Assert.True (Host.Find ("Player").transform.position.z > -148);
	}

	[Fact]
	public void PauseStopsTimeAndKeepsTheVolume ()
	{
		Begin ();
		Assert.Contains ("textPause: Pause", Play.Do ("press PauseOn"));
		// Pausing stops time, blurs and scratches the camera, and takes control from the player.
		Assert.Equal (0, Time.timeScale);
		Assert.True (Play.Get<BlurOptimized> ("MainCamera").enabled && Play.Get<NoiseAndScratches> ("MainCamera").enabled);
		Assert.False (Play.Get<FirstPersonController> ("Player").enabled);
		// A slider value of 0.4 shows as 40% and sets the listener volume to 0.4.
		Assert.Contains ("textSlVol: Volume: 40%", Play.Do ("slide sld 0.4"));
		Assert.Equal (0.4f, AudioListener.volume);
		Play.Do ("press PauseOff");
		Assert.True (Time.timeScale == 1 && Play.Get<FirstPersonController> ("Player").enabled && !Play.Get<BlurOptimized> ("MainCamera").enabled);
		// Replay reloads the scene, so the pause text is gone; the load is confirmed in the
		// printed log just below.
		Assert.DoesNotContain ("textPause", Play.Do ("press PauseOn", "press Replay"));
		Assert.Contains ("textPause: Pause", Play.Do ("press PauseOn"));
		Assert.Contains ("scene loaded: game", Play.Printed);
		// Restart keeps the same PlayerPrefs file, so the 40% volume must come back from it.
		Play.Restart ("game", true);
		Assert.Contains ("textSlVol: Volume: 40%", Play.Do ("press PauseOn"));
		Assert.Equal (0.4f, AudioListener.volume);
		Play.Do ("press PauseOn", "press MainMenu");
		Assert.Equal ("menu", Application.loadedLevelName);
		// Start makes a new PlayerPrefs file and uses Russian, so the label is Russian and the
		// volume is back to 100%.
		Play.Start ("game");
		Assert.Contains ("textSlVol: Громкость: 100%", Play.Do ("press PauseOn"));
		Play.Do ("press Exit");
		Assert.True (Host.quit);
	}

	[Fact]
	public void DoorOpensAndClosesOnlyFromNearby ()
	{
		Begin ();
		Animation animation = Play.Get<Animation> ("Doors1");
		AudioSource sound = Play.Get<AudioSource> ("Doors1");
		// exitDoor2 is put close to the player so the test can check that the click opens Doors1
		// and not this door.
		Host.Find ("exitDoor2").transform.position = new Vector3 (2, 1.6f, -200);
		Host.Find ("Player").transform.position = new Vector3 (0, 1, -196.5f);
		// From this spot the click is ignored; only after goto brings the player near does the
		// door react.
		Play.Do ("click Doors1");
		Assert.False (sound.isPlaying || animation.isPlaying);
		Play.Do ("goto Doors1", "click Doors1");
		Assert.True (sound.isPlaying && animation.isPlaying);
		Assert.Equal ("doorOpen", sound.clip.name);
		Assert.Equal ("anim", animation.playing.name);
		Assert.False (Play.Get<Doors> ("exitDoor2").open);
		// After the two-second opening, a second click plays the closing clip and the reverse
		// animation.
		Play.Do ("wait 2", "click Doors1");
		Assert.Equal ("doorClosed", sound.clip.name);
		Assert.Equal ("animNazad", animation.playing.name);
	}

	[Fact]
	public void FrontDoorIsLocked ()
	{
		Begin ();
		Assert.Contains ("sound: doorLocked", Play.Do ("goto Zadanie", "click frontDoor"));
		// The message appears about 2.6 s after the locked sound and is gone within 15 s.
		Assert.Contains ("textDoorZadanie: Strangely, on the back of the lock", Play.Do ("wait 2.6"));
		Assert.DoesNotContain ("textDoorZadanie", Play.Do ("wait 15"));
	}

	[Fact]
	public void BackDoorLetsInAndLocksTheWayOnUntilTheKey ()
	{
		Begin ();
		Assert.Contains ("sound: doorLocked", Play.Do ("goto Zadanie2", "click backDoor"));
		Assert.Null (Host.Find ("keyGO"));
		// Before the message, door4 opens normally and innerDoor still needs its key.
		Assert.True (Play.Get<Doors> ("door4").enabled && Play.Get<NeedKey> ("innerDoor").enabled);
		Assert.Contains ("Excellent. Now you can climb to the second floor.", Play.Do ("wait 1.6"));
		Assert.True (Play.Get<Doors> ("backDoor").enabled);
		Assert.Null (Host.Find ("Zadanie"));
		Assert.Contains ("sound: doorLocked", Play.Do ("goto innerDoor", "click innerDoor"));
		Assert.Contains ("textNeedKey: Closed. The key must be in a different room.", Play.Do ("wait 1.6"));
		Assert.DoesNotContain ("textNeedKey", Play.Do ("wait 5"));
		// Doors1 is moved to this spot so the next click tests an ordinary door next to the locked
		// one: it must not sound locked.
		Host.Find ("Doors1").transform.position = new Vector3 (22, 1.6f, -200);
		Assert.DoesNotContain ("doorLocked", Play.Do ("goto Doors1", "click Doors1"));
		Play.Do ("click innerDoor");
		Assert.False (Play.Get<Doors> ("innerDoor").open);
	}

	[Fact]
	public void KeyUnlocksTheInnerDoorAndStartsTheCrying ()
	{
		Begin ();
		Play.Do ("goto Zadanie2", "click backDoor", "wait 1.6");
		// This spot is out of reach of the key, so the first click must do nothing.
		Host.Find ("Player").transform.position = new Vector3 (60, 1, -196);
		Assert.DoesNotContain ("keySound", Play.Do ("click key"));
		Assert.Contains ("sound: keySound", Play.Do ("goto key", "click key"));
		Assert.False (Play.Get<MeshRenderer> ("key").enabled);
		// Taking the key hides it and swaps innerDoor's NeedKey for an ordinary Doors.
		Assert.True (Play.Get<Doors> ("innerDoor").enabled && !Play.Get<NeedKey> ("innerDoor").enabled);
		Assert.Contains ("sound: cry", Play.Do ("wait 1.1"));
		Assert.Contains ("textCry: Who is it? It was coming from the next room", Play.Do ("wait 3.5"));
		Play.Do ("wait 10");
		// About ten seconds later the key's parent object is destroyed.
		Assert.Null (Host.Find ("keyGOParent"));
		Play.Do ("goto innerDoor", "click innerDoor");
		Assert.True (Play.Get<Doors> ("innerDoor").open);
	}

	[Fact]
	public void CryingStartsInItsZoneAndFadesAtItsDoor ()
	{
		Begin ();
		Assert.Contains ("sound: cry", Play.Do ("goto ZadanieCry"));
		Assert.Contains ("textCry: Кто это?", Play.Do ("wait 2.1"));
		// Reaching cryDoor starts the background sound "fon"; clicking the door then stops the
		// crying within a second and destroys cryGO.
		Assert.Contains ("sound: fon", Play.Do ("goto cryDoor"));
		Assert.DoesNotContain ("sound: fon", Play.Do ("click cryDoor"));
		Assert.DoesNotContain ("sound: cry", Play.Do ("wait 1"));
		Assert.Null (Host.Find ("cryGO"));
	}

	[Fact]
	public void NoteOneStopsTimeAndArmsTheSlam ()
	{
		Begin ();
		// The read prompt appears only near the note.
		Assert.DoesNotContain ("readDoc", Play.Do ("goto Doors1"));
		Assert.Contains ("readDoc: Read the note", Play.Do ("goto Docs"));
		Assert.Contains ("textDoc: Turn around, I'm back", Play.Do ("click Docs"));
		Assert.Equal (0, Time.timeScale);
		// Reading note 1 stops time and activates the doorClosef trigger that the slam depends on.
		Assert.True (Active ("doorClosef"));
		Play.Do ("press ButtonClosed");
		Assert.True (Time.timeScale == 1 && Host.Find ("Docs") == null && !Active ("canvasDocs"));
	}

	[Fact]
	public void SlamShutsTheDoorThenTheScreamerOpensNoteTwo ()
	{
		Begin ();
		// doorSlam is opened first and note 1 read, so doorClosef is armed and has an open door to
		// slam.
		Play.Do ("goto doorSlam", "click doorSlam", "wait 2", "goto Docs", "click Docs", "press ButtonClosed");
		Assert.Contains ("sound: doorClosed", Play.Do ("goto doorClosef"));
		Assert.False (Play.Get<Doors> ("doorSlam").open);
		// exitDoor2 is moved next to doorSlam to show that clicking another door does not start
		// the screamer; only doorSlam does.
		Host.Find ("exitDoor2").transform.position = new Vector3 (22, 1.6f, -236);
		Assert.DoesNotContain ("sound: aud", Play.Do ("wait 2.1", "goto doorSlam", "click exitDoor2", "wait 1.1"));
		Assert.Contains ("sound: aud", Play.Do ("click doorSlam", "wait 1.1"));
		Assert.Contains ("sound: aud2", Play.Do ("wait 1.5"));
		Play.Do ("wait 1.6");
		// While the screamer shows, the player cannot move.
		Assert.True (Active ("scrimer") && !Play.Get<FirstPersonController> ("Player").enabled);
		Play.Do ("wait 1.1");
		// An eyelid scale of about 1.81 is the closed-eye pose, and 1 is open, as the ghost test
		// also checks.
		Assert.Equal (1.81f, Host.Find ("eyelidTop").transform.localScale.y, 1);
		Assert.False (Active ("scrimer"));
		Assert.Contains ("textEyes: What was it? I closed my eyes and she was gone!", Play.Do ("wait 1.5"));
		// Note 2 opens on its own within ten more seconds and stops time like note 1.
		Assert.Contains ("textDoc: Find all of my photos", Play.Do ("wait 10"));
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void NoteTwoShowsThePartsAndStartsTheGhost ()
	{
		NoteTwoClosed ();
		// Closing note 2 shows the part counter and the eye button and starts the ghost's AI.
		Assert.True (Active ("parts") && Active ("buttonEyes") && Play.Get<ScrimAI2> ("ScrimAI2").enabled);
		Assert.Contains ("textPart: Found parts: 0 of 13", Play.Do ("wait 0.1"));
		Assert.Null (Host.Find ("Docs2"));
	}

	[Fact]
	public void ClosedEyesSendTheGhostAwayOnlyWhileSeen ()
	{
		NoteTwoClosed ();
		// For the first 4.5 s after note 2 the ghost is not shown; WaitFor then waits for its
		// first appearance.
		Play.Do ("wait 4.5");
		Assert.False (Active ("scrim"));
		WaitFor ("scrim");
		// "look" turns the view to the ghost, which screams and freezes the player.
		Assert.Contains ("sound: scrimSound", Play.Do ("look scrim", "wait 0.1"));
		Assert.False (Play.Get<FirstPersonController> ("Player").enabled);
		// Closing the eyes while the ghost has been seen sends her away.
		Play.Do ("press buttonEyes", "wait 0.3");
		Assert.False (Active ("scrim"));
		Assert.Equal (1.81f, Host.Find ("eyelidTop2").transform.localScale.y, 1);
		Play.Do ("press buttonEyes", "wait 0.3", "look Doors1");
		Assert.Equal (1, Host.Find ("eyelidTop2").transform.localScale.y, 1);
		WaitFor ("scrim");
		// Here she appeared but was not looked at, so closing the eyes does not remove her.
		Play.Do ("press buttonEyes", "wait 0.3");
		Assert.True (Active ("scrim"));
		// Game Over is still hidden at 3.7 s and shown by 4.0 s; the death sound follows and the
		// eye button is hidden.
		Play.Do ("wait 3.7");
		Assert.False (Active ("canvasGameOver"));
		Assert.Contains ("textGameOver: Game Over", Play.Do ("wait 0.3"));
		Assert.Contains ("sound: deadSound", Play.Do ("wait 0.1"));
		Assert.False (Active ("buttonEyes"));
		Play.Do ("press MainMenu2");
		Assert.Equal ("menu", Application.loadedLevelName);
	}

	[Fact]
	public void PartsCountOnceEachUpToThirteen ()
	{
		NoteTwoClosed ();
		// There are 15 spawn points and 13 parts; each part must sit on a spawn point and no two
		// on the same one.
		Vector3[] spawns = Enumerable.Range (1, 15).Select (i => Host.Find ("spawn" + i).transform.position).ToArray ();
		Vector3[] parts = Enumerable.Range (1, 13).Select (i => Host.Find ("part" + i).transform.position).ToArray ();
		Assert.All (parts, p => Assert.Contains (p, spawns));
		Assert.Equal (13, parts.Distinct ().Count ());
		// Standing 3.2 units away from part1 is out of reach, so this click must not collect it.
		Host.Find ("Player").transform.position = Host.Find ("part1").transform.position + new Vector3 (0, -0.6f, 3.2f);
		Assert.DoesNotContain ("partSound", Play.Do ("click part1"));
		Assert.Contains ("sound: partSound", Play.Do ("goto part1", "click part1"));
		// Clicking part1 again still shows 1, so a part counts once.
		Assert.Contains ("textPart: Found parts: 1 of 13", Play.Do ("click part1"));
		for (int i = 2; i <= 12; i++)
			Play.Do ("goto part" + i, "click part" + i);
		Assert.False (Active ("Docs3"));
		Assert.Contains ("textVse: I found all the pieces", Play.Do ("goto part13", "click part13"));
		// The count reaches 13 about a second after the last part, Docs3 appears and the collected
		// parts are destroyed.
		Assert.Contains ("textPart: Found parts: 13 of 13", Play.Do ("wait 1.1"));
		Assert.True (Active ("Docs3"));
		Assert.Null (Host.Find ("part1"));
		Assert.DoesNotContain ("textVse", Play.Do ("wait 9"));
	}

	[Fact]
	public void NoteThreeEndsTheEpisode ()
	{
		NoteTwoClosed ();
		for (int i = 1; i <= 13; i++)
			Play.Do ("goto part" + i, "click part" + i);
		Assert.Contains ("textDoc: You must go to the designated location", Play.Do ("goto Docs3", "click Docs3"));
		Play.Do ("press ButtonClosed3", "wait 1.9");
		Assert.DoesNotContain ("ad shown", Play.Printed);
		// The end screen and the ad both come between 1.9 and 2.1 s after closing note 3.
		Assert.Contains ("textEnd: The end of the first episode.", Play.Do ("wait 0.2"));
		Assert.Contains ("ad shown", Play.Printed);
		Assert.Contains ("sound: aud", Play.Do ("wait 0.1"));
		Assert.Equal (0, Time.timeScale);
		Play.Do ("press MainMenu3");
		// The end screen stops time, and going to the menu starts it again.
		Assert.True (Application.loadedLevelName == "menu" && Time.timeScale == 1);
	}

	[Fact]
	public void PictureScreamsOnce ()
	{
		Begin ();
		Assert.Contains ("textKartina: Strange, I do not remember", Play.Do ("goto kartinaScrim"));
		// Clicking the picture swaps kartina1 for kartina2 with a scream; 0.7 s later they swap
		// back and the text is gone.
		Assert.Contains ("sound: scrimSound", Play.Do ("click kartina1"));
		Assert.True (Active ("kartina2") && !Active ("kartina1"));
		Assert.DoesNotContain ("textKartina", Play.Do ("wait 0.7"));
		Assert.True (Active ("kartina1") && !Active ("kartina2"));
		// A second click no longer swaps, so the scare plays once per game.
		Play.Do ("wait 1", "click kartina1");
		Assert.False (Active ("kartina2"));
		// A new game resets it: the text shows again in the zone, and not by Doors1.
		Play.Start ("game", true);
		Assert.Contains ("textKartina", Play.Do ("goto kartinaScrim"));
		Assert.DoesNotContain ("textKartina", Play.Do ("goto Doors1"));
	}

	[Fact]
	public void ExitDoorsLockBehindThePlayer ()
	{
		Begin ();
		Play.Do ("goto exitDoor1", "click exitDoor1", "wait 2", "goto closeExit", "wait 1.1");
		// Walking through exitDoor1 into closeExit shuts it behind the player within 1.1 s; two
		// seconds later exitDoor2 swaps Doors for noOpen.
		Assert.False (Play.Get<Doors> ("exitDoor1").open);
		Play.Do ("wait 2");
		Assert.True (!Play.Get<Doors> ("exitDoor2").enabled && Play.Get<noOpen> ("exitDoor2").enabled);
		Assert.Contains ("sound: doorLocked", Play.Do ("goto exitDoor1", "click exitDoor1"));
		Assert.False (Play.Get<Doors> ("exitDoor1").open);
		Assert.Contains ("textLock: I can not open the door.", Play.Do ("wait 1.6"));
		Assert.DoesNotContain ("textLock", Play.Do ("wait 5"));
		// Doors1 is moved into this area to show that only the exit doors are locked, not every
		// door.
		Host.Find ("Doors1").transform.position = new Vector3 (95, 1.6f, -204);
		Assert.DoesNotContain ("doorLocked", Play.Do ("goto Doors1", "click Doors1"));
	}

	[Fact]
	public void WalkingGhostOpensTheDoorSheStopsBy ()
	{
		// Without Begin the intro stays open, and the walking ghost starts at launch anyway.
		Play.Start ("game", true);
		Assert.Contains ("sound: fs", Play.Do ("wait 0.2"));
		Assert.False (Play.Get<Doors> ("ghostDoor").open);
		Play.Do ("wait 5");
		// After five seconds the ghost has stopped at z -201.5 and her door plays its opening
		// animation.
		Assert.Equal (-201.5f, Host.Find ("NavMesh").transform.position.z, 2);
		Assert.True (Play.Get<Doors> ("ghostDoor").open);
		Assert.Equal ("anim", Play.Get<Animation> ("ghostDoor").playing.name);
	}

	[Fact]
	public void RainFollowsThePlayerOutsideOnly ()
	{
		Begin ();
		Transform player = Host.Find ("Player").transform;
		Assert.Equal (player.position, Host.Find ("rainGO").transform.position);
		player.position = new Vector3 (20, 1, -165);
		Play.Do ("wait 0.1");
		// The rain's x is not the player's (20 gives 24.6, -10 gives -11.9), so its position is
		// worked out rather than copied.
		Assert.Equal (24.6f, Host.Find ("rainGO").transform.position.x);
		player.position = new Vector3 (-10, 1, -165);
		Play.Do ("wait 0.1");
		Assert.Equal (-11.9f, Host.Find ("rainGO").transform.position.x);
		// Indoors the rain is off, footsteps use wood sounds and the camera's audio is almost
		// silent.
		Play.Do ("goto Doors1", "wait 2");
		Assert.False (Active ("rainGO"));
		Assert.Equal ("wood1", Play.Get<FirstPersonController> ("Player").m_FootstepSounds[0].name);
		Assert.True (Play.Get<AudioSource> ("MainCamera").volume < 0.02f);
		// The rainAI3 zone turns the rain back on, switches to grass footsteps and puts rainAIGO
		// at a fixed place and heading.
		Assert.Contains ("sound: rain", Play.Do ("goto rainAI3", "wait 2"));
		Assert.True (Active ("rainGO") && Active ("rainAIGO"));
		Assert.Equal ("grass1", Play.Get<FirstPersonController> ("Player").m_FootstepSounds[0].name);
		Assert.Equal (new Vector3 (5, 6, -146), Host.Find ("rainAIGO").transform.position);
		Assert.Equal (90, Host.Find ("rainAIGO").transform.eulerAngles.y, 1);
		Play.Do ("goto Zadanie");
		Assert.False (Active ("rainAIGO"));
	}

	[Fact]
	public void ClockFpsCandleHeadAndGaze ()
	{
		Begin ();
		// Begin has already waited 5 s, so 5 + 56.1 = 61.1 s shows as 1:01.
		Assert.Contains ("timer: 1:01", Play.Do ("wait 56.1"));
		Assert.Contains ("GUI: FPS :60", Play.Do ("wait 0.1"));
		Assert.Contains ("GUI: Pause", Play.Do ("press PauseOn", "wait 0.6"));
		Play.Do ("press PauseOff", "wait 0.1");
		Light candle = Play.Get<Light> ("svecha");
		float before = candle.intensity;
		Play.Do ("wait 0.1");
		// The candle flickers, staying between 0.9 and 1.2 but changing every 0.1 s.
		Assert.InRange (candle.intensity, 0.9f, 1.2f);
		Assert.NotEqual (before, candle.intensity);
		Assert.InRange (Host.Find ("Head").transform.localEulerAngles.x, 75, 105);
		Transform gaze = Host.Find ("lookatt").transform;
		Play.Do ("goto Doors1");
		Vector3 way = (Host.Find ("Player").transform.position - gaze.position).normalized;
		// A dot product of about 1 means lookatt faces the player exactly.
		Assert.Equal (1, Vector3.Dot (way, gaze.forward), 2);
	}
}

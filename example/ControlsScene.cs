// The scene "controls": the joystick and camera examples.
using CustomJoystick;
using UnityEngine;
using UnityStandardAssets.Copy._2D;

public static partial class Scenes
{
	static void Controls ()
	{
		GameObject cam = Obj ("camera", new Vector3 (0, 2, 0), null, "MainCamera");
		cam.transform.eulerAngles = new Vector3 (0, 90, 0);
		Add<Camera> (cam);
		Add<MouseLook> (cam);
		Add<MouseLook> (Obj ("mouseLookX", Vector3.zero)).axes = MouseLook.RotationAxes.MouseX;
		Add<MouseLook> (Obj ("mouseLookY", Vector3.zero)).axes = MouseLook.RotationAxes.MouseY;
		Add<FourWayController> (Obj ("fourWay", new Vector3 (5, 0, 0)));
		Add<ThidPersonExampleController> (Obj ("thirdPerson", new Vector3 (5, 0, 5)));

		Box2D (Obj ("ground", new Vector3 (100, 0, 0)), 100, 1);
		GameObject character = Obj ("character2D", new Vector3 (100, 1, 0), null, "Player");
		Add<Platformer2DUserControl> (character);
		character.GetComponent<PlatformerCharacter2D> ().m_GroundCheck = Obj ("GroundCheck", new Vector3 (100, 0.5f, 0), character.transform).transform;
		GameObject restart = Obj ("Restarter", new Vector3 (100, -5, 0));
		Add<Restarter> (restart);
		Box2D (restart, 160, 2).isTrigger = true;
	}

	static Collider2D Box2D (GameObject g, float x, float y)
	{
		Collider2D c = Add<Collider2D> (g);
		c.size = new Vector2 (x, y);
		return c;
	}
}

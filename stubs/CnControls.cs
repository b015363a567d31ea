// Stand-in for the CnControls joystick package's input manager: there is no on-screen joystick
// here, so it hands on to UnityEngine.Input. Not the package's code.
using UnityEngine;

namespace CnControls
{
	public static class CnInputManager
	{
		public static float GetAxis (string axisName)
		{
			return Input.GetAxis (axisName);
		}

		public static bool GetButtonDown (string buttonName)
		{
			return Input.GetButtonDown (buttonName);
		}
	}
}

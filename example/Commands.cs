// The example's commands, turned into the player's input, and the screen print.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Commands
{
	public static string Run (string line)
	{
		string[] w = line.Trim ().Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return Screen ();
		GameObject target = w.Length > 1 ? Host.Find (w[1]) : null;
		if (w.Length > 1 && target == null && w[0] != "wait" && w[0] != "axis" && w[0] != "button")
			return "no object " + w[1];
		switch (w[0])
		{
			case "wait":
				Host.Run (Number (w[1]));
				break;
			case "goto":
				Transform player = GameObject.FindGameObjectWithTag ("Player").transform;
				Vector3 front = Flat (target.transform.forward) * 1.5f;
				player.position = new Vector3 (target.transform.position.x + front.x, player.position.y, target.transform.position.z + front.z);
				Look (target);
				Host.Frame ();
				break;
			case "look":
				Look (target);
				Host.Frame ();
				break;
			case "click":
				Look (target);
				Host.Click ();
				break;
			case "press":
				Button button = target.GetComponent<Button> ();
				if (button == null || !target.activeInHierarchy || !button.interactable)
					return "can't press " + w[1];
				button.onClick.Invoke ();
				Host.Frame ();
				break;
			case "slide":
				target.GetComponent<Slider> ().value = Number (w[2]);
				Host.Frame ();
				break;
			case "axis":
				Host.SetAxis (string.Join (" ", w.Skip (1).Take (w.Length - 2)), Number (w[w.Length - 1]));
				break;
			case "button":
				Host.Button (w[1]);
				break;
			case "where":
				return w[1] + " at " + target.transform.position + " rotation " + target.transform.eulerAngles + " scale " + target.transform.localScale;
			case "list":
				return string.Join (" ", Host.objects.Where (g => g.activeInHierarchy).Select (g => g.name));
			default:
				return "commands: wait S, goto NAME, look NAME, click NAME, press NAME, slide NAME V, axis NAME V, button NAME, where NAME, list, quit";
		}
		return Screen ();
	}

	static float Number (string s)
	{
		return float.Parse (s, CultureInfo.InvariantCulture);
	}

	static Vector3 Flat (Vector3 v)
	{
		return new Vector3 (v.x, 0, v.z).normalized;
	}

	// The player turns to face the object, and the camera looks straight at it.
	static void Look (GameObject target)
	{
		Transform cam = Camera.main.transform;
		if (cam.parent != null)
			cam.parent.forward = Flat (target.transform.position - cam.parent.position);
		cam.LookAt (target.transform);
	}

	public static string Screen ()
	{
		StringBuilder s = new StringBuilder ();
		s.AppendFormat (CultureInfo.InvariantCulture, "[{0}] time {1:0.00} timeScale {2}\n", Application.loadedLevelName, Time.time, Time.timeScale);
		foreach (GameObject g in Host.objects.Where (g => g.activeInHierarchy))
		{
			foreach (Component c in g.GetComponents<Component> ())
			{
				Text text = c as Text;
				Image image = c as Image;
				AudioSource audio = c as AudioSource;
				if (text != null && text.enabled && !string.IsNullOrEmpty (text.text))
					s.AppendLine (g.name + ": " + text.text);
				if (image != null && image.enabled && image.sprite != null)
					s.AppendLine (g.name + ": [" + image.sprite.name + "]");
				if (audio != null && audio.isPlaying)
					s.AppendLine ("sound: " + audio.clip.name + (audio.volume < 0.995f ? " " + (audio.volume * 100).ToString ("0") + "%" : ""));
			}
		}
		foreach (string label in Host.labels.Where (l => l != ""))
			s.AppendLine ("GUI: " + label);
		return s.ToString ().TrimEnd ();
	}
}

// Stand-in for Unity's UI (UnityEngine.UI) and its events (UnityEngine.Events): texts, images,
// buttons and sliders hold their state; nothing is drawn. Not Unity's code.
using System;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		event Action calls;

		public void AddListener (Action call) { calls += call; }
		public void Invoke () { if (calls != null) calls (); }
	}

	public class UnityEvent<T0>
	{
		event Action<T0> calls;

		public void AddListener (Action<T0> call) { calls += call; }
		public void Invoke (T0 arg) { if (calls != null) calls (arg); }
	}
}

namespace UnityEngine
{
	public class CanvasGroup : Component
	{
		public float alpha = 1f;
	}

	public class RectTransform : Component
	{
		public Vector2 sizeDelta;
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Text : Graphic
	{
		public string text;
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		public Image image;
		public readonly UnityEvent onClick = new UnityEvent ();
	}

	// Setting the value calls the listeners when it changes, as in Unity.
	public class Slider : Behaviour
	{
		float current;
		public readonly UnityEvent<float> onValueChanged = new UnityEvent<float> ();

		public float value
		{
			get { return current; }
			set
			{
				float v = Mathf.Clamp (value, 0, 1);
				if (v != current)
				{
					current = v;
					onValueChanged.Invoke (v);
				}
			}
		}
	}
}

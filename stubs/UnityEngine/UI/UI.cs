// Stand-in for Unity's UnityEngine.UI and UnityEngine.Events (not Unity's code): RectTransform, Graphic, Text,
// Image, Button, InputField and UnityEvent as plain data, written from how the game calls them.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine
{
	/// <summary>
	/// Plain fields in this stub: setting anchoredPosition or sizeDelta never moves or resizes the
	/// transform, unlike Unity.
	/// </summary>
	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition, sizeDelta;
	}
}

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		List<Action> listeners = new List<Action>();
		public void AddListener(Action call) { listeners.Add(call); }
		public void Invoke() { foreach (var l in listeners.ToArray()) l(); }
	}

	public class UnityEvent<T0>
	{
		List<Action<T0>> listeners = new List<Action<T0>>();
		public void AddListener(Action<T0> call) { listeners.Add(call); }
		public void Invoke(T0 arg) { foreach (var l in listeners.ToArray()) l(arg); }
	}
}

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public class Button : MonoBehaviour
	{
		public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		internal override Component CloneFor(GameObject owner)
		{
			var b = (Button)base.CloneFor(owner);
			b.onClick = new ButtonClickedEvent();
			return b;
		}
	}

	public class InputField : MonoBehaviour
	{
		public class OnChangeEvent : UnityEvent<string> { }
		public OnChangeEvent onValueChange = new OnChangeEvent();
		string current = "";
		public string text
		{
			get { return current; }
			set { value = value ?? ""; if (current == value) return; current = value; onValueChange.Invoke(value); }
		}

		internal override Component CloneFor(GameObject owner)
		{
			var f = (InputField)base.CloneFor(owner);
			f.onValueChange = new OnChangeEvent();
			return f;
		}
	}
}

// Stand-in for UnityEngine.UI and UnityEngine.Events: Graphic colour, Image sprite, Text, and
// Button with its onClick listeners. Plain state; the player presses buttons.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public virtual Color color { get; set; } = new Color(1, 1, 1, 1);
		public virtual void SetNativeSize() { }
	}

	public class Image : Graphic
	{
		public Sprite sprite { get; set; }
		/// <summary>
		/// Empty in this stub, unlike Unity's Image, which resizes its RectTransform to the
		/// sprite's native pixel size.
		/// </summary>
		public override void SetNativeSize() { }
	}

	public class Text : Graphic
	{
		public virtual string text { get; set; } = "";
		public int fontSize { get; set; } = 14;
	}

	public class Selectable : Behaviour
	{
		public bool interactable { get; set; } = true;
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction call) => listeners.Add(call);
		public void RemoveAllListeners() => listeners.Clear();
		internal void Invoke() { foreach (var l in listeners.ToArray()) l(); }
		internal int Count => listeners.Count;
	}
}

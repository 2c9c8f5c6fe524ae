// A plain stand-in for the Unity engine, not the engine: the UI components and events the scripts use.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call) => listeners.Add(call);

		/// <summary>Calls every listener, as a click on the button would.</summary>
		public void Invoke()
		{
			foreach (var call in listeners.ToArray()) call();
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public int resizeTextMaxSize;

		/// <summary>A fade is drawing only; the text keeps its state.</summary>
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
		}
	}

	public class Image : Behaviour
	{
		public Sprite overrideSprite;
		public Material material = new Material();
	}

	public class Button : Behaviour
	{
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent : Events.UnityEvent
		{
		}
	}

	public class Outline : Behaviour
	{
	}
}

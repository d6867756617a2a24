// Stand-in for Unity's UI and events (UnityEngine.UI, UnityEngine.Events): the controls keep the
// state that scripts set and read; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent<T0>
	{
		private List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

		public void AddListener(UnityAction<T0> call)
		{
			listeners.Add(call);
		}

		public void Invoke(T0 arg0)
		{
			foreach (UnityAction<T0> call in listeners.ToArray())
			{
				call(arg0);
			}
		}
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	public class Text : Behaviour
	{
		public string text = string.Empty;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;

		public Sprite overrideSprite;

		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Toggle : Behaviour
	{
		public bool isOn;
	}

	public class Dropdown : Behaviour
	{
		public class DropdownEvent : UnityEvent<int>
		{
		}

		public DropdownEvent onValueChanged = new DropdownEvent();

		private int selected;

		/// <summary>
		/// Setting a different value raises onValueChanged; the same value does not.
		/// </summary>
		public int value
		{
			get { return selected; }
			set
			{
				if (value != selected)
				{
					selected = value;
					onValueChanged.Invoke(value);
				}
			}
		}
	}
}

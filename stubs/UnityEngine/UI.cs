// Stand-in for Unity's UI components (Button, Text, Image) and its events (UnityEvent,
// UnityAction): a click is onClick.Invoke(), which calls the listeners in the order added.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

	public class UnityEvent
	{
		private readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			listeners.Add(call);
		}

		public void RemoveAllListeners()
		{
			listeners.Clear();
		}

		public void Invoke()
		{
			foreach (UnityAction call in listeners.ToArray())
			{
				call();
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Button : MonoBehaviour
	{
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent : Events.UnityEvent
		{
		}
	}

	public class Text : MonoBehaviour
	{
		public string text = "";
	}

	public class Image : MonoBehaviour
	{
		public Color color = Color.white;
	}
}

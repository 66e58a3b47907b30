// Stand-in for Unity's UI package (UnityEngine.UI): a label's text, a button's state and listeners,
// a raw image's texture. Nothing is drawn; the host prints what is shown.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class RawImage : Behaviour
	{
		public Texture texture;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		public readonly ButtonClickedEvent onClick = new ButtonClickedEvent ();

		public class ButtonClickedEvent
		{
			readonly List<Action> calls = new List<Action> ();
			public void AddListener (Action call) => calls.Add (call);

			public void Invoke ()
			{
				foreach (Action call in calls)
					call ();
			}
		}
	}
}

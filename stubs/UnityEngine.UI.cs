// A plain stand-in for the Unity engine's UI module: the Image and Text that the scripts set.
using System;

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		float fill = 1;

		public float fillAmount {
			get { return fill; }
			set { fill = Math.Clamp (value, 0, 1); }
		}
	}

	public class Text : Behaviour
	{
		public string text = "";
	}
}

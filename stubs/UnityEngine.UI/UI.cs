// Stand-in of Unity's UI package (not Unity's code): the widgets keep their values; nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public float fillAmount = 1;
	}

	public class Button : Behaviour { }

	public class ScrollRect : Behaviour
	{
		public float horizontalNormalizedPosition;
	}
}

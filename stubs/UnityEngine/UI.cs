// Stand-in for the engine's UI components: they hold what the scripts set and read back. The host
// sends their events by name (OnClick, OnPress, a button's handler) as the engine's UI would.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		public float fillAmount = 1f;
	}

	public class Selectable : Behaviour { }

	public class Button : Selectable { }

	public class Slider : Selectable
	{
		public float value;
	}

	public class Toggle : Selectable
	{
		public bool isOn;
	}
}

namespace UnityEngine.SocialPlatforms
{
	// The namespace is named by a script's using directive; nothing in it is called.
	internal static class Unused { }
}

// A plain stand-in of Unity's UI, not the engine: each element keeps what it shows; nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		float fill = 1;

		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01 (value); } }
	}

	public class RawImage : Behaviour
	{
		public Texture texture;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Slider : Behaviour
	{
		public float value;
	}
}

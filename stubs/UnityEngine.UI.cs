// Stand-in for the engine's UI module (UnityEngine.UI): the UI components that src/ uses.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color { get; set; } = new Color (1, 1, 1);
	}

	public class Text : Graphic
	{
		public string text { get; set; }
	}

	public class Image : Graphic
	{
	}
}

// Replacement for the LeanTween tweening plug-in, which is not on this machine. Nothing is drawn
// here, so a tween applies its end value at once; the easing and loop settings return the
// descriptor.
using UnityEngine;
using UnityEngine.UI;

public class LTDescr
{
	public LTDescr setEaseOutBack ()
	{
		return this;
	}

	public LTDescr setLoopPingPong ()
	{
		return this;
	}
}

public static class LeanTween
{
	public static LTDescr scale (GameObject gameObject, Vector3 to, float time)
	{
		return scale (gameObject.GetComponent<RectTransform> () ?? gameObject.transform, to, time);
	}

	public static LTDescr scale (Transform transform, Vector3 to, float time)
	{
		transform.localScale = to;
		return new LTDescr ();
	}

	public static LTDescr moveY (GameObject gameObject, float to, float time)
	{
		Vector3 p = gameObject.transform.position;
		gameObject.transform.position = new Vector3 (p.x, to, p.z);
		return new LTDescr ();
	}

	/// <summary>Sets the alpha of the object's UI graphic, where it has one.</summary>
	public static LTDescr alpha (RectTransform rectTransform, float to, float time)
	{
		Graphic g = rectTransform.GetComponent<Graphic> ();
		if (g != null)
			g.color = new Color (g.color.r, g.color.g, g.color.b, to);
		return new LTDescr ();
	}
}

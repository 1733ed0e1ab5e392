/*
 * Labels one theme button as Current or Use, or leaves its price showing, depending on the saved
 * theme index and whether that theme was bought.
 */
using UnityEngine;
using UnityEngine.UI;

public class ThemeButtonScript : MonoBehaviour
{
	[SerializeField]
	private int index;

	[SerializeField]
	private GameObject diamondImage;

	[SerializeField]
	private Text diamondText;

	private void OnEnable ()
	{
		SetText ();
	}

	public void SetText ()
	{
		if (index == 0) {
			int current = EncryptedPlayerPrefs.GetInt ("ThemeIndex", 0);
			if (current == index) {
				diamondText.text = "Current";
			} else {
				diamondText.text = "Use";
			}
			return;
		}
		int bought = EncryptedPlayerPrefs.GetInt ("ThemeBought" + index, 0);
		if (bought == 1) {
			// Once a theme is bought, the diamond icon hides and the label moves to x = 0 at its
			// current height; an unbought theme keeps its prefab label.
			diamondImage.SetActive (false);
			diamondText.transform.localPosition = new Vector3 (0, diamondText.transform.localPosition.y, 0);
			int current = EncryptedPlayerPrefs.GetInt ("ThemeIndex", 0);
			if (current == index) {
				diamondText.text = "Current";
			} else {
				diamondText.text = "Use";
			}
		}
	}
}

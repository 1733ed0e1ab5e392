/*
 * Fills a two-line sorry message from LanguageController and lets the player buy ad removal, then
 * hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class SorryScreenGameScript : MonoBehaviour
{
	[SerializeField]
	private Text sorryScreenText1;

	[SerializeField]
	private Text sorryScreenText2;

	// Use this for initialization
	void Start ()
	{
		SetSorryScreenText ();
	}

	public void ButtonRemoveAds ()
	{
		Purchaser.instance.BuyRemoveAds ();
		this.gameObject.SetActive (false);
	}

	/// <summary>
	/// Splits at the first newline, so the text must contain one; for example "A\nB\nC" gives "A"
	/// and "B\nC".
	/// </summary>
	void SetSorryScreenText ()
	{
		string sorryText = LanguageController.instance.GetSorry4AdsText ();
		int index = sorryText.IndexOf ("\n");
		sorryScreenText1.text = sorryText.Substring (0, index);
		sorryScreenText2.text = sorryText.Substring (index + 1);
	}
}

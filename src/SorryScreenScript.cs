/*
 * Shows the same two-part sorry message. Removing ads starts the purchase and returns to the
 * MainMenu scene, while continuing only hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SorryScreenScript : MonoBehaviour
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

	/// <summary>
	/// The first newline divides the text: the part before it goes to the first label and
	/// everything after it to the second.
	/// </summary>
	void SetSorryScreenText ()
	{
		string sorryText = LanguageController.instance.GetSorry4AdsText ();
		int index = sorryText.IndexOf ("\n");
		sorryScreenText1.text = sorryText.Substring (0, index);
		sorryScreenText2.text = sorryText.Substring (index + 1);
	}

	public void ButtonRemoveAds ()
	{
		Purchaser.instance.BuyRemoveAds ();
		SceneManager.LoadScene ("MainMenu");
	}

	public void ButtonContinue ()
	{
		this.gameObject.SetActive (false);
	}
}

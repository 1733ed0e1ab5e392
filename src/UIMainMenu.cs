using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Main menu screen: the diamond count, the theme background and the shop panel.
/// </summary>
public class UIMainMenu : SingletonBehaviour<UIMainMenu>
{
	[SerializeField]
	private SpriteRenderer bgImage;

	[SerializeField]
	private Text diamondText;

	[SerializeField]
	private GameObject shopPanel;

	// Use this for initialization
	void Start ()
	{
		SetDiamondTexts ();
		SetTheme ();
	}

	public void SetDiamondTexts ()
	{
		diamondText.text = EncryptedPlayerPrefs.GetInt ("DiamondCount", 0).ToString ();
	}

	/// <summary>
	/// The shop panel fills its prices in its own OnEnable.
	/// </summary>
	public void ButtonShop ()
	{
		shopPanel.SetActive (true);
	}

	public void SetTheme ()
	{
		bgImage.sprite = SharedInfo.instance.ThemeSprites [SharedInfo.instance.CurrentTheme];
	}
}

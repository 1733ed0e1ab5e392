/*
 * Handles theme button presses: a free or owned theme is applied at once; otherwise the player's
 * diamonds pay for it, or the shop opens if there are too few.
 */
using UnityEngine;

public class ThemesPanelScript : MonoBehaviour
{
	public void ButtonTheme (int index)
	{
		if (index == 0) {
			SwitchTheme (0);
			return;
		}

		int bought = EncryptedPlayerPrefs.GetInt ("ThemeBought" + index, 0);
		if (bought == 1) {
			SwitchTheme (index);
			return;
		}

		int diamondCount = EncryptedPlayerPrefs.GetInt ("DiamondCount", 0);
		// With 100 diamonds and a price of 80, 20 diamonds remain and ThemeBought3 becomes 1
		// before the switch; with 50 diamonds the shop opens instead.
		if (diamondCount >= SharedInfo.instance.ThemePrizes [index]) {
			EncryptedPlayerPrefs.SetInt ("DiamondCount",
				diamondCount - SharedInfo.instance.ThemePrizes [index]);
			EncryptedPlayerPrefs.SetInt ("ThemeBought" + index, 1);
			SwitchTheme (index);
			UIMainMenu.instance.SetDiamondTexts ();
		} else {
			UIMainMenu.instance.ButtonShop ();
		}
	}

	private void SwitchTheme (int index)
	{
		// Saved before the buttons refresh, because ThemeButtonScript.SetText reads ThemeIndex
		// from prefs.
		EncryptedPlayerPrefs.SetInt ("ThemeIndex", index);
		SharedInfo.instance.CurrentTheme = index;
		UIMainMenu.instance.SetTheme ();
		ThemeButtonScript[] themeButtons = FindObjectsOfType<ThemeButtonScript> ();
		foreach (var item in themeButtons) {
			item.SetText ();
		}
	}
}

/*
 * Shows a random localized success line, then pops in each star one second apart with a scaling
 * tween and a success sound.
 */
using System.Collections;
using UnityEngine;

public class StarScript : MonoBehaviour
{
	[SerializeField]
	private TextMesh tm;

	[SerializeField]
	private GameObject[] stars;

	// Use this for initialization
	IEnumerator Start ()
	{
		string[] succesTextList = LanguageController.instance.GetSuccesTextList ();
		// Random.Range with int arguments excludes the upper bound, so any index from 0 to
		// Length-1 can be picked.
		tm.text = succesTextList [Random.Range (0, succesTextList.Length)];

		for (int i = 0; i < stars.Length; i++) {
			stars [i].transform.localScale = new Vector3 (0.5f, 0.5f, 0.5f);
			stars [i].SetActive (true);
			LeanTween.scale (stars [i], Vector3.one, 0.8f).setEaseOutBack ();
			SFXController.instance.PlaySuccess ();
			yield return new WaitForSeconds (1.0f);
		}
	}
}

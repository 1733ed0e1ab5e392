/*
 * Waits three seconds after the splash scene starts, then hands scene loading to
 * QuickActionScript.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SplashScreen : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		StartCoroutine (_Switch2MainMenu ());
	}

	IEnumerator _Switch2MainMenu ()
	{
		yield return new WaitForSeconds (3.0f);
		QuickActionScript.instance.LoadScene ();
	}

}

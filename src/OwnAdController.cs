/*
 * Reads a remote text file at startup to learn which app to promote, and downloads that app's PNG
 * only when the promote number differs from the one last stored. Start runs _ReadGameFile, which
 * calls checkPromoteNumber and may then start _LoadImageIntoTexture. Other scripts poll
 * IsAdLoaded, Texture and PromoteAppBundleID once the download has finished.
 */
using System.Net;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OwnAdController : SingletonBehaviour<OwnAdController>
{
	[SerializeField]
	private string serverURL = "http://data.ixreto.com/promo/android/dialog/";
	private string gameFilename = "5050_en.txt";

	private Texture2D texture;
	private string promoteAppBundleID = string.Empty;
	private string iosAppID = string.Empty;

	private bool isAdLoaded = false;
	private bool isPromoteNumberDifferent = false;
	private bool isAdShown = false;

	public bool IsAdLoaded
	{
		get { return isAdLoaded; }
	}

	public Texture2D Texture
	{
		get { return texture; }
	}

	public string PromoteAppBundleID
	{
		get { return promoteAppBundleID; }
	}

	public string IosAppID
	{
		get { return iosAppID; }
	}

	public bool IsPromoteNumberDifferent
	{
		get { return isPromoteNumberDifferent; }
		set { isPromoteNumberDifferent = value; }
	}

	public bool IsAdShown
	{
		get { return isAdShown; }
		set { isAdShown = value; }
	}

	// Use this for initialization
	void Start ()
	{
		StartCoroutine (_ReadGameFile ());
		DontDestroyOnLoad (gameObject);
	}

	/// <summary>
	/// The file needs at least two non-empty lines: "7\r\nabc\r\n" splits into ["7", "abc"], giving
	/// promote number 7 and bundle ID abc.
	/// </summary>
	IEnumerator _ReadGameFile ()
	{
		string fullPath = serverURL + gameFilename;
		if (!FileExistsInURL (fullPath)) {
			fullPath = serverURL + gameFilename;
		}
		WWW w = new WWW (fullPath);
		yield return w;
		if (w.error != null) {
			Debug.Log ("Error .. " + w.error);
		} else {
			Debug.Log ("www: " + w.text);
			string fileContent = w.text;
			List<string> contentlist = 
				new List<string> (fileContent.Split (new string[] { "\r", "\n" },
					System.StringSplitOptions.RemoveEmptyEntries));
			int promoteNumber;
			bool converted = int.TryParse (contentlist [0], out promoteNumber);
			// Reset first so that an unparsable first line leaves the flag false and no image is
			// fetched.
			isPromoteNumberDifferent = false;
			if (converted) {
				isPromoteNumberDifferent = checkPromoteNumber (promoteNumber);
			}
			promoteAppBundleID = contentlist [1];
			if (isPromoteNumberDifferent) {				
				StartCoroutine (_LoadImageIntoTexture ());
			}
		}

	}

	IEnumerator _LoadImageIntoTexture ()
	{
		// An empty bundle ID skips the download, leaving IsAdLoaded false.
		if (promoteAppBundleID != string.Empty) {
			string url = serverURL + promoteAppBundleID + ".png";
			Debug.Log ("url: " + url);
			WWW www = new WWW (url);
			yield return www;
			if (www.error == null) {
				// LoadImageIntoTexture resizes this 4x4 placeholder to the size of the downloaded
				// image.
				texture = new Texture2D (4, 4, TextureFormat.DXT1, false);
				www.LoadImageIntoTexture (texture);
				isAdLoaded = true;
			} else {
				Debug.Log ("Error .. " + www.error);
			}
		}
	}

	/// <summary>
	/// With 5 stored under promoteNumber, a server value of 5 sets OwnAdInstalled to 1 and returns
	/// false. A value of 6, or no stored key, saves 6, sets OwnAdInstalled to 0 and returns true.
	/// </summary>
	bool checkPromoteNumber (int promoteNumber)
	{
		bool result = false;
		if (!PlayerPrefs.HasKey ("promoteNumber")) {
			PlayerPrefs.SetInt ("promoteNumber", promoteNumber);
			EncryptedPlayerPrefs.SetInt ("OwnAdInstalled", 0);
			result = true;
		} else if (PlayerPrefs.GetInt ("promoteNumber", 1) == promoteNumber) {
			EncryptedPlayerPrefs.SetInt ("OwnAdInstalled", 1);
			result = false;
		} else {
			PlayerPrefs.SetInt ("promoteNumber", promoteNumber);
			EncryptedPlayerPrefs.SetInt ("OwnAdInstalled", 0);
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Blocks on a HEAD request with a 1200 ms timeout and returns true only if a response arrives;
	/// a WebException is logged and gives false.
	/// </summary>
	private bool FileExistsInURL (string url)
	{
		bool result = false;

		//Creating the HttpWebRequest
		HttpWebRequest request = WebRequest.Create (url) as HttpWebRequest;
		//Setting the Request method HEAD, you can also use GET too.
		request.Timeout = 1200;
		request.Method = "HEAD";
		//Getting the Web Response.
		HttpWebResponse response = null;
		try {
			response = request.GetResponse () as HttpWebResponse;
			result = true;
		} catch (WebException ex) {
			Debug.Log (url + " doesn't exist: " + ex.Message);
		} finally {
			//Releases the resources of the response.
			if (response != null)
				response.Close ();
		}
		return result;
	}

}

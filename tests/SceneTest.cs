using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a new device; the scene's objects are made through the stand-in engine.
/// </summary>
public abstract class SceneTest
{
	protected readonly Sprite[] themeSprites = new Sprite[8];

	protected SceneTest ()
	{
		Host.Reset ();
		for (int i = 0; i < themeSprites.Length; i++)
			themeSprites [i] = new Sprite { name = "theme" + i };
	}

	/// <summary>
	/// A component on a new object, its serialized fields set (name, value, ...) before it is
	/// enabled, as the scene does.
	/// </summary>
	protected static T Make<T> (params object[] fields) where T : Component, new()
	{
		GameObject go = new GameObject (typeof (T).Name);
		go.SetActive (false);
		T c = go.AddComponent<T> ();
		for (int i = 0; i < fields.Length; i += 2)
			Host.SetField (c, (string)fields [i], fields [i + 1]);
		go.SetActive (true);
		return c;
	}

	protected static Text NewText ()
	{
		return new GameObject ("Text").AddComponent<Text> ();
	}

	protected static RectTransform NewRect (string name)
	{
		return (RectTransform)new GameObject (name, typeof (RectTransform)).transform;
	}

	protected static int Prefs (string key)
	{
		return EncryptedPlayerPrefs.GetInt (key, 0);
	}

	protected AudioSource music;

	/// <summary>
	/// The boot scene's services, in the boot scene's order, and the frames in which their Start
	/// runs and the ads SDK reports a video.
	/// </summary>
	protected void Boot ()
	{
		Make<LocalNotificationController> ();
		Make<LanguageController> ();
		Make<SharedInfo> ("themeSprites", themeSprites);
		Make<GPGSController> ();
		Make<FirebaseController> ();
		Make<IronSourceController> ();
		Make<AdmobController> ();
		Make<Purchaser> ();
		GameObject musicObject = new GameObject ("MenuMusic");
		music = musicObject.AddComponent<AudioSource> ();
		musicObject.AddComponent<MenuMusicScript> ();
		GameObject sfx = new GameObject ("SFXController");
		sfx.AddComponent<AudioSource> ();
		sfx.AddComponent<SFXController> ();
		Make<QuickActionScript> ();
		Host.Step ();
		Host.Step ();
	}
}

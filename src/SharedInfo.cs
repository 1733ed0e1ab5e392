/*
 * Holds game-wide settings and lookup tables that persist across scene loads: colors and sprites
 * assigned in the Inspector, fixed tables built in the constructor, and runtime flags and scores
 * that other scripts read and write through properties. Start counts this launch, restores the
 * saved theme index, starts Google Play Games and zeroes the per-run success and game-over
 * counters.
 */
using System.Collections.Generic;
using UnityEngine;

public class SharedInfo : SingletonBehaviour<SharedInfo>
{
	[SerializeField]
	private Color[] shapeColors;

	[SerializeField]
	private Sprite[] mainMenuTopIcons;

	[SerializeField]
	private Sprite[] themeSprites;

	private string meshType;

	private int currentLevel;

	private List<string> meshTypes;

	private Dictionary<string,int> meshLevelCounts;

	private Dictionary<int,int[]> shapesCutCounts;

	/// <summary>
	/// These continuation values live only in memory; nothing here saves them to player prefs.
	/// </summary>
	private bool enduranceIsCont = false;

	private int enduranceContScore = 0;

	private bool timePressureIsCont = false;

	private int timePressureContCnt = 0;

	private int timePressureContScore = 0;

	private bool ownAdShown = false;

	private int currentTheme;

	private int[] themePrizes;

	public SharedInfo ()
	{
		// Every name in meshTypes has a matching key in meshLevelCounts, so a lookup by any listed
		// type succeeds.
		meshTypes = new List<string> { "shapes", "alphabet", "animals", 
			"sports", "foods", "countries" };
		meshLevelCounts = new Dictionary<string,int>{ { "shapes", 20 }, 
			{ "alphabet", 26 }, { "animals", 40 }, { "sports", 40 }, 
			{ "foods", 40 }, { "countries", 20 } };
		// Keys 1 to 20 line up with the 20 levels counted for shapes. Levels 1 to 18 share the
		// pair {1, 2}, while 19 and 20 use larger pairs.
		shapesCutCounts = new Dictionary<int, int[]> {
			{ 1, new int[]{ 1, 2 } },
			{ 2, new int[]{ 1, 2 } },
			{ 3, new int[]{ 1, 2 } }, 
			{ 4, new int[]{ 1, 2 } },
			{ 5, new int[]{ 1, 2 } }, 
			{ 6, new int[]{ 1, 2 } }, 
			{ 7, new int[]{ 1, 2 } }, 
			{ 8, new int[]{ 1, 2 } }, 
			{ 9, new int[]{ 1, 2 } }, 
			{ 10, new int[]{ 1, 2 } },
			{ 11, new int[]{ 1, 2 } }, 
			{ 12, new int[]{ 1, 2 } },
			{ 13, new int[]{ 1, 2 } }, 
			{ 14, new int[]{ 1, 2 } }, 
			{ 15, new int[]{ 1, 2 } }, 
			{ 16, new int[]{ 1, 2 } }, 
			{ 17, new int[]{ 1, 2 } }, 
			{ 18, new int[]{ 1, 2 } }, 
			{ 19, new int[]{ 3, 6 } }, 
			{ 20, new int[]{ 4, 9 } } 
		};
		// Eight prices of 80 diamonds, indexed by theme; ThemesPanelScript reads
		// ThemePrizes[index], so theme indices run from 0 to 7.
		themePrizes = new int[]{ 80, 80, 80, 80, 80, 80, 80, 80 };
	}

	public Color[] ShapeColors {
		get { return shapeColors; }
	}

	public Sprite[] MainMenuTopIcons {
		get { return mainMenuTopIcons; }
	}

	public int CurrentTheme {
		get { return currentTheme; }
		set { currentTheme = value; }
	}

	public Sprite[] ThemeSprites {
		get { return themeSprites; }
	}

	public int[] ThemePrizes {
		get { return themePrizes; }
	}

	public string MeshType {
		get{ return meshType; }
		set{ meshType = value; }
	}

	public int CurrentLevel {
		get{ return currentLevel; }
		set{ currentLevel = value; }
	}

	public List<string> MeshTypes {
		get{ return meshTypes; }
	}

	public Dictionary<string,int> MeshLevelCounts {
		get{ return meshLevelCounts; }
	}

	public Dictionary<int,int[]> ShapesCutCounts {
		get{ return shapesCutCounts; }
	}

	public bool EnduranceIsCont {
		get { return enduranceIsCont; }
		set { enduranceIsCont = value; }
	}

	public int EnduranceContScore {
		get { return enduranceContScore; }
		set { enduranceContScore = value; }
	}

	public bool TimePressureIsCont {
		get { return timePressureIsCont; }
		set { timePressureIsCont = value; }
	}

	public int TimePressureContCnt {
		get { return timePressureContCnt; }
		set { timePressureContCnt = value; }
	}

	public int TimePressureContScore {
		get { return timePressureContScore; }
		set { timePressureContScore = value; }
	}

	public bool OwnAdShown {
		get { return ownAdShown; }
		set { ownAdShown = value; }
	}

	// Use this for initialization
	void Start ()
	{
		// Adds one to the stored launch count on each run, so a stored 4 becomes 5.
		int count = EncryptedPlayerPrefs.GetInt ("GameRunCount", 0) + 1;
		EncryptedPlayerPrefs.SetInt ("GameRunCount", count);
		currentTheme = EncryptedPlayerPrefs.GetInt ("ThemeIndex", 0);
		DontDestroyOnLoad (gameObject);
		GPGSController.instance.InitializeGooglePlayGames ();
		// These two counters restart at zero on every launch, unlike GameRunCount.
		EncryptedPlayerPrefs.SetInt ("LevelSuccessCnt", 0);
		EncryptedPlayerPrefs.SetInt ("GameOverCnt", 0);
		if (EncryptedPlayerPrefs.GetInt ("RemoveAds", 0) == 0) {
		}
	}

}

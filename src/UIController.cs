/*
 * Drives the in-level UI for one category of levels. It themes the background, shows the success
 * buttons and the fail overlay, and counts successes and game overs in EncryptedPlayerPrefs to
 * pace interstitial ads. After a category is finished it shows a completion panel that raises the
 * stored unlocked category. Navigation goes back to the level screen named from
 * SharedInfo.MeshType, on to the next category, or to the main menu, while level starts and
 * restarts are left to GameManager. The star effect from LevelCompletedStarAnim runs until
 * SetButtonsPassive clears the shared ContinueStarAnim flag.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UIController : SingletonBehaviour<UIController> {

    [SerializeField]
    private SpriteRenderer bgImage;

    [SerializeField]
    private GameObject replayButton;

    [SerializeField]
    private GameObject nextButton;

    [SerializeField]
    private GameObject failReplayButton;

    [SerializeField]
    private GameObject blackOverlay;

    [SerializeField]
    private RectTransform failReplayPosStandard;

    [SerializeField]
    private RectTransform failReplayPosWithVideo;

    [SerializeField]
    private GameObject videoSkipButton;

    [SerializeField]
    private GameObject completedPanel;

    [SerializeField]
    private GameObject unlockPopup;

    [SerializeField]
    private Image unlockPopupTickImage;

    [SerializeField]
    private Text unlockPopupText;

    [SerializeField]
    private Text completedPanelLevelText;

    [SerializeField]
    private Text completedPanelNextLevelText;

    [SerializeField]
    private Text completedPanelComplimentText;

    [SerializeField]
    private Text completedPanelNextLevelStarCntText;

    [SerializeField]
    private GameObject completedPanelNextLevelStarImage;

    [SerializeField]
    private RectTransform completedPanelNextLevelButton;

    [SerializeField]
    private GameObject levelCompleteStarPrefab;


    /// <summary>
    /// Price, category number and mesh type for the unlock popup; ButtonUnlockPopupYes deducts
    /// diamondNeed and stores the other two.
    /// </summary>
    private int diamondNeed;
    private int unlockCatNo;
    private string unlockMeshName;

    /// <summary>
    /// The fail replay button's starting world position, recorded in Start before
    /// SetFailButtonActive moves the button.
    /// </summary>
    private Vector3 failReplayStartPos;

    /// <summary>
    /// Loop flag for the star coroutine: set true when it starts and cleared by SetButtonsPassive,
    /// which ends the loop at its next 0.1 s check.
    /// </summary>
    private bool ContinueStarAnim = true;


    // Use this for initialization
    void Start () {
        failReplayStartPos = failReplayButton.transform.position;

        // The background sprite is picked by indexing ThemeSprites with the current theme, so that
        // theme value must be valid for ThemeSprites.
        bgImage.sprite = SharedInfo.instance.ThemeSprites[SharedInfo.instance.CurrentTheme];
    }

    // Update for hardware back button
    void Update() {
        // The Escape key (the Android back button) does the same as ButtonBack: hide the banner if
        // ads are on, then return to this category's level screen.
        if (Input.GetKeyDown(KeyCode.Escape)) {
            // A RemoveAds value of 0 means ads are still on, so the banner is hidden only then.
            if (EncryptedPlayerPrefs.GetInt("RemoveAds", 0) == 0) {
                AdmobController.instance.BannerHide();
            }

            SceneManager.LoadScene(GetLevelString());
        }
    }

    public void ButtonBack() {
        if (EncryptedPlayerPrefs.GetInt("RemoveAds", 0) == 0) {
            AdmobController.instance.BannerHide();
        }

        SceneManager.LoadScene(GetLevelString());
    }

    // get level screen name based on mesh type with first letter upper
    private string GetLevelString() {
        // Builds the scene name by upper-casing only the first character, e.g. "shapes" becomes
        // "LevelScreenShapes". An empty MeshType makes Substring throw.
        string meshType = SharedInfo.instance.MeshType;
        string firstLetter = meshType.Substring(0, 1);

        string capitalized = "LevelScreen" + firstLetter.ToUpper() + meshType.Remove(0, 1);
        Debug.Log("capital: " + capitalized);

        return capitalized;
    }

    private void ShowInterstitialAd() {
        if (EncryptedPlayerPrefs.GetInt("RemoveAds", 0) == 0) {
            AdmobController.instance.InterstitialShow();
        }
    }

    /// <summary>
    /// Shows the success buttons and counts the finished level in both LevelSuccessCnt and
    /// GameOverCnt; the new success count then paces interstitials.
    /// </summary>
    public void SetButtonsActive() {
        replayButton.SetActive(true);
        nextButton.SetActive(true);

        // Update LevelSuccessCnt & GameOverCnt
        int successVal = EncryptedPlayerPrefs.GetInt("LevelSuccessCnt", 0) + 1;     // level after increment
        EncryptedPlayerPrefs.SetInt("LevelSuccessCnt", successVal);
        int overVal = EncryptedPlayerPrefs.GetInt("GameOverCnt", 0) + 1;
        EncryptedPlayerPrefs.SetInt("GameOverCnt", overVal);

        // Get highest reached level 
        int highestLevel = EncryptedPlayerPrefs.GetInt("shapesReachedLevel", 1) - 1;
        // Get first interstitial level and success count limits
        int firstInterstitialLevel = FirebaseController.instance.GetFirstInterstitialLevel();
        int succesCntLimit = FirebaseController.instance.GetSuccessCntForInterstitial();

        // Interstitials begin once the stored shapes reached level minus one is at least the
        // remote first level, then show on every limit-th success: with a limit of 3, success
        // counts 3, 6 and 9 show an ad. The limit must be nonzero, since % by zero throws.
        if (highestLevel >= firstInterstitialLevel) {
            if (successVal % succesCntLimit == 0) {
                ShowInterstitialAd();
            }
        }
    }

    /// <summary>
    /// Grants the diamond through GameManager's animation first, then starts the next level the
    /// same way as ButtonNextLevel.
    /// </summary>
    public void ButtonPassed10LevelsContinue() {
        GameManager.instance.DiamondAddAnim(1, 1);   // each player gets 1 diamond for this level
        ButtonNextLevel();
    }

    /// <summary>
    /// Hides the success buttons and stops the star loop; the coroutine itself then destroys the
    /// stars it spawned.
    /// </summary>
    public void SetButtonsPassive() {
        replayButton.SetActive(false);
        nextButton.SetActive(false);

        ContinueStarAnim = false;
    }

    /// <summary>
    /// Shows the dark overlay and the fail replay button, and counts one game over in GameOverCnt.
    /// </summary>
    public void SetFailButtonActive(bool skipOption) {
        string reachedKey = SharedInfo.instance.MeshType + "ReachedLevel";
        int levelAbsolute = EncryptedPlayerPrefs.GetInt(reachedKey, 1);

        blackOverlay.SetActive(true);

        // The skip option is offered only when all three hold: the level in play is the furthest
        // one reached in this category, the caller allows skipping, and a rewarded video is ready.
        // In either branch the replay button takes the world position of the anchor that matches
        // the layout.
        if (levelAbsolute == SharedInfo.instance.CurrentLevel && skipOption &&
         IronSourceController.instance.IsRewardedVideoAvailable) {     // If reached level equals level in play, watching video is an option
            videoSkipButton.SetActive(true);
            failReplayButton.SetActive(true);
            failReplayButton.transform.position = failReplayPosWithVideo.position;
        }
        else {
            videoSkipButton.SetActive(false);
            failReplayButton.SetActive(true);
            failReplayButton.transform.position = failReplayPosStandard.position;
        }

        int overVal = EncryptedPlayerPrefs.GetInt("GameOverCnt", 0) + 1;
        EncryptedPlayerPrefs.SetInt("GameOverCnt", overVal);
    }

    /// <summary>
    /// Hides the same overlay, skip button and replay button as SetFailButtonPassive.
    /// </summary>
    public void SetFailButtonPassiveAfterRewardedAd() {
        blackOverlay.SetActive(false);
        videoSkipButton.SetActive(false);
        failReplayButton.SetActive(false);
    }

    public void SetFailButtonPassive() {
        blackOverlay.SetActive(false);
        videoSkipButton.SetActive(false);
        failReplayButton.SetActive(false);
    }

    public void ButtonNextLevel() {
        GameManager.instance.StartNewLevel(true, false);
    }

    // Replay after success
    public void ButtonReplay() {
        GameManager.instance.RestartLevel();
    }

    // Replay after fail
    public void ButtonFailReplay() {
        // The fail UI is hidden at once, and _ButtonFailReplay waits 0.1 s before it starts the
        // level.
        SetFailButtonPassive();

        StartCoroutine(_ButtonFailReplay());
    }

    private System.Collections.IEnumerator _ButtonFailReplay() {
        yield return new WaitForSeconds(0.1f);

        GameManager.instance.StartNewLevel(false, true);
    }

    /// <summary>
    /// Only requests a rewarded video tagged RewardedResult.SkipLevel; no level or UI state changes
    /// here.
    /// </summary>
    public void ButtonSkipLevelWithVideoAd() {
        IronSourceController.instance.ShowRewardedVideo(RewardedResult.SkipLevel);
    }

    // After last level of 5th pack in a mesh -> switch to new section
    public void SetCompletedPanelActive() {
        // Runs the panel setup as a coroutine so that it can wait 0.7 s first.
        StartCoroutine(_SetCompletedPanelActive());
    }

    private System.Collections.IEnumerator _SetCompletedPanelActive() {
        yield return new WaitForSeconds(0.7f);

        if (EncryptedPlayerPrefs.GetInt("RemoveAds", 0) == 0) {
            AdmobController.instance.BannerHide();
        }

        completedPanel.SetActive(true);
        // The next-section button pulses to 1.07 scale and back, 0.5 s each way, with no end set.
        LeanTween.scale(completedPanelNextLevelButton, new Vector3(1.07f, 1.07f, 1f), 0.5f).setLoopPingPong();

        // The comma-separated main menu texts are read as category names by position: 0 shapes, 1
        // alphabet, 2 animals, 3 sports, 4 foods and 5 countries, matching the indexes the cases
        // below use.
        string[] compTextArray = LanguageController.instance.GetMainmenuTexts().Split(',');
        // The stored unlock is only raised, so a replay of an earlier category keeps a later unlock.
        int unlockedCatNo = EncryptedPlayerPrefs.GetInt("UnlockedCategoryNo", 0);

        completedPanelComplimentText.text = LanguageController.instance.GetSuccesTextList()[0].ToUpper() + "!";

        // With fewer than seven entries, no text is filled and no unlock is stored. Each case
        // shows its own category name, the next category's name and "0/N", where N is the next
        // category's level count. It then raises UnlockedCategoryNo to the next category's number;
        // for example, finishing alphabet sets it to 2 when it was 0 or 1.
        if (compTextArray.Length >= 7) {
            switch (SharedInfo.instance.MeshType) {
                case "shapes":
                    completedPanelLevelText.text = compTextArray[0].ToUpper();
                    completedPanelNextLevelText.text = compTextArray[1].ToUpper();
                    completedPanelNextLevelStarCntText.text = "0/" + SharedInfo.instance.MeshLevelCounts["alphabet"];

                    if (unlockedCatNo < 1) {
                        EncryptedPlayerPrefs.SetInt("UnlockedCategoryNo", 1);       // To account for old user who passed 2,3,4,5,6 packs; but only completed 1
                    }
                    break;
                case "alphabet":
                    completedPanelLevelText.text = compTextArray[1].ToUpper();
                    completedPanelNextLevelText.text = compTextArray[2].ToUpper();
                    completedPanelNextLevelStarCntText.text = "0/" + SharedInfo.instance.MeshLevelCounts["animals"];

                    if (unlockedCatNo < 2) {
                        EncryptedPlayerPrefs.SetInt("UnlockedCategoryNo", 2);
                    }
                    break;
                case "animals":
                    completedPanelLevelText.text = compTextArray[2].ToUpper();
                    completedPanelNextLevelText.text = compTextArray[3].ToUpper();
                    completedPanelNextLevelStarCntText.text = "0/" + SharedInfo.instance.MeshLevelCounts["sports"];

                    if (unlockedCatNo < 3) {
                        EncryptedPlayerPrefs.SetInt("UnlockedCategoryNo", 3);
                    }
                    break;
                case "sports":
                    completedPanelLevelText.text = compTextArray[3].ToUpper();
                    completedPanelNextLevelText.text = compTextArray[4].ToUpper();
                    completedPanelNextLevelStarCntText.text = "0/" + SharedInfo.instance.MeshLevelCounts["foods"];

                    if (unlockedCatNo < 4) {
                        EncryptedPlayerPrefs.SetInt("UnlockedCategoryNo", 4);
                    }
                    break;
                case "foods":
                    completedPanelLevelText.text = compTextArray[4].ToUpper();
                    completedPanelNextLevelText.text = compTextArray[5].ToUpper();
                    completedPanelNextLevelStarCntText.text = "0/" + SharedInfo.instance.MeshLevelCounts["countries"];

                    if (unlockedCatNo < 5) {
                        EncryptedPlayerPrefs.SetInt("UnlockedCategoryNo", 5);
                    }
                    break;
                // Countries has no next category, so the next-level texts are blanked and the star
                // image is hidden. The NextSectionButton found under the panel's first child is
                // hidden as well.
                case "countries":               // Last category
                    completedPanelLevelText.text = compTextArray[5].ToUpper();
                    completedPanelNextLevelText.text = string.Empty;
                    completedPanelNextLevelStarCntText.text = string.Empty;
                    completedPanelNextLevelStarImage.SetActive(false);

                    completedPanel.transform.GetChild(0).Find("NextSectionButton").gameObject.SetActive(false);
                    break;
                // An unrecognized mesh type leaves the panel texts unchanged and stores no unlock.
                default:
                    break;
            }

        }
    }

    /// <summary>
    /// Starts the star effect, which keeps spawning stars until SetButtonsPassive clears
    /// ContinueStarAnim.
    /// </summary>
    public void LevelCompletedStarAnim() {
        StartCoroutine(_LevelCompletedStarAnim());
    }

    private System.Collections.IEnumerator _LevelCompletedStarAnim() {
        // The flag is reset on each start, so only a SetButtonsPassive call made after this point
        // stops the loop.
        ContinueStarAnim = true;

        List<GameObject> stars = new List<GameObject>();

        while (ContinueStarAnim) {
            // One star every 0.1 s, each living 3 to 5 s, keeps about 30 to 50 on screen. Each
            // star is parented to the first Canvas found and keeps its local transform, because
            // worldPositionStays is false.
            GameObject s = Instantiate(levelCompleteStarPrefab, FindObjectOfType<Canvas>().transform, false);
            stars.Add(s);

            float rSize = Random.Range(.3f, 1.3f);
            s.transform.localScale = new Vector3(rSize, rSize, 1f);

            // Spawn x spans the screen width and y runs from 100 px below the top edge to 300 px
            // above it. The integer Random.Range below picks a target y from 0 to 499 px.
            s.transform.position = new Vector3(Random.Range(0, (float)Screen.width), Random.Range(Screen.height - 100.0f, Screen.height + 300.0f), 0f);
            float rTime = Random.Range(3f, 5f);
            LeanTween.moveY(s, Random.Range(0, 500), rTime);
            LeanTween.alpha(s.GetComponent<RectTransform>(), 0.1f, rTime);

            // Each star destroys itself after its tween time; the list is kept so that stars still
            // alive when the loop ends are removed at once.
            Destroy(s, rTime);
            yield return new WaitForSeconds(0.1f);
        }

        foreach (GameObject s in stars) {
            Destroy(s);
        }
    }

    public void ButtonMainMenu()
    {
        SceneManager.LoadScene("MainMenu");
    }

    /// <summary>
    /// Raises the unlock the same way the completion panel does, then sets MeshType to the next
    /// category and loads that category's level screen by its fixed name. For countries or an
    /// unknown type, nothing happens.
    /// </summary>
    public void ButtonNextSection()
    {
        int unlockedCatNo = EncryptedPlayerPrefs.GetInt("UnlockedCategoryNo", 0);

        switch (SharedInfo.instance.MeshType) {
            case "shapes":
                if (unlockedCatNo < 1) {
                    EncryptedPlayerPrefs.SetInt("UnlockedCategoryNo", 1);
                }

                SharedInfo.instance.MeshType = "alphabet";
                SceneManager.LoadScene("LevelScreenAlphabet");
                break;
            case "alphabet":
                if (unlockedCatNo < 2) {
                    EncryptedPlayerPrefs.SetInt("UnlockedCategoryNo", 2);
                }

                SharedInfo.instance.MeshType = "animals";
                SceneManager.LoadScene("LevelScreenAnimals");
                break;
            case "animals":
                if (unlockedCatNo < 3) {
                    EncryptedPlayerPrefs.SetInt("UnlockedCategoryNo", 3);
                }

                SharedInfo.instance.MeshType = "sports";
                SceneManager.LoadScene("LevelScreenSports");
                break;
            case "sports":
                if (unlockedCatNo < 4) {
                    EncryptedPlayerPrefs.SetInt("UnlockedCategoryNo", 4);
                }

                SharedInfo.instance.MeshType = "foods";
                SceneManager.LoadScene("LevelScreenFoods");
                break;
            case "foods":
                if (unlockedCatNo < 5) {
                    EncryptedPlayerPrefs.SetInt("UnlockedCategoryNo", 5);
                }

                SharedInfo.instance.MeshType = "countries";
                SceneManager.LoadScene("LevelScreenCountries");
                break;
            case "countries":               // Last category
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Buys the pending unlock. With enough diamonds it deducts diamondNeed, overwrites
    /// UnlockedCategoryNo with unlockCatNo rather than raising it, and opens that category's level
    /// screen. With too few diamonds, nothing happens.
    /// </summary>
    public void ButtonUnlockPopupYes() {
        int diamonds = EncryptedPlayerPrefs.GetInt("DiamondCount", 0);
        if (diamonds >= diamondNeed) {
            diamonds -= diamondNeed;

            EncryptedPlayerPrefs.SetInt("DiamondCount", diamonds);

            EncryptedPlayerPrefs.SetInt("UnlockedCategoryNo", unlockCatNo);     // Store unlocked category
            SharedInfo.instance.MeshType = unlockMeshName;
            // MeshType must be set first, because GetLevelString reads it to name the scene.
            SceneManager.LoadScene(GetLevelString());
        }
    }

    /// <summary>
    /// Declining leaves diamonds and unlock state untouched and returns to the main menu.
    /// </summary>
    public void ButtonUnlockPopupNo() {
        SceneManager.LoadScene("MainMenu");
    }
}

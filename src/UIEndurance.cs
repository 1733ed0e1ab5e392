/*
 * Runs the endurance-mode screen UI. It themes the background from SharedInfo, returns to the main
 * menu on back (hiding the banner when ads are on), restarts a run, requests the continue-screen
 * rewarded video, and plays the star effect. The star coroutine runs until FinishStarAnim clears
 * the shared ContinueStarAnim flag.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class UIEndurance : SingletonBehaviour<UIEndurance> {

    [SerializeField]
    private SpriteRenderer bgImage;

    [SerializeField]
    private GameObject levelCompleteStarPrefab;

    private bool ContinueStarAnim = true;


    // Use this for initialization
    void Start () {
        bgImage.sprite = SharedInfo.instance.ThemeSprites[SharedInfo.instance.CurrentTheme];
    }

    // Update for hardware back button
    void Update() {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            if (EncryptedPlayerPrefs.GetInt("RemoveAds", 0) == 0) {
                AdmobController.instance.BannerHide();
            }

            SceneManager.LoadScene("MainMenu");
        }
    }

    public void ButtonBack() {
        if (EncryptedPlayerPrefs.GetInt("RemoveAds", 0) == 0) {
            AdmobController.instance.BannerHide();
        }

        SceneManager.LoadScene("MainMenu");
    }

    // Replay after success
    public void ButtonReplay() {
        // Both continuation values are reset before EnduranceMain reloads, so the reloaded scene
        // sees no continuation.
        SharedInfo.instance.EnduranceIsCont = false;            // Set cont flag to false
        SharedInfo.instance.EnduranceContScore = 0;             // Set cont score to 0

        SceneManager.LoadScene("EnduranceMain");
    }

    /// <summary>
    /// Only requests a rewarded video tagged RewardedResult.Endurance; no state changes here.
    /// </summary>
    public void ButtonContinueScreenWatchVideo() {
        IronSourceController.instance.ShowRewardedVideo(RewardedResult.Endurance);
    }

    public void LevelCompletedStarAnim() {
        StartCoroutine(_LevelCompletedStarAnim());
    }

    /// <summary>
    /// Uses the same loop as UIController: one star every 0.1 s until FinishStarAnim clears the
    /// flag, after which every spawned star is destroyed.
    /// </summary>
    private System.Collections.IEnumerator _LevelCompletedStarAnim() {
        ContinueStarAnim = true;

        List<GameObject> stars = new List<GameObject>();

        while (ContinueStarAnim) {
            GameObject s = Instantiate(levelCompleteStarPrefab, FindObjectOfType<Canvas>().transform, false);
            stars.Add(s);

            float rSize = Random.Range(.3f, 1.3f);
            s.transform.localScale = new Vector3(rSize, rSize, 1f);

            s.transform.position = new Vector3(Random.Range(0, (float)Screen.width), Random.Range(Screen.height - 100.0f, Screen.height + 300.0f), 0f);
            float rTime = Random.Range(3f, 5f);
            LeanTween.moveY(s, Random.Range(0, 500), rTime);
            LeanTween.alpha(s.GetComponent<RectTransform>(), 0.1f, rTime);

            Destroy(s, rTime);
            yield return new WaitForSeconds(0.1f);
        }

        foreach (GameObject s in stars) {
            Destroy(s);
        }
    }

    /// <summary>
    /// Stops the star loop at its next 0.1 s check. Nothing else in this class clears the flag, so
    /// without this call the effect runs until the object is disabled or destroyed.
    /// </summary>
    public void FinishStarAnim() {
        ContinueStarAnim = false;
    }
}

using UnityEngine;

/// <summary>
/// Moves play from level to level within the current mesh type. The cutting gameplay itself lives
/// in the level scene.
/// </summary>
public class GameManager : SingletonBehaviour<GameManager>
{
	/// <summary>
	/// After a success the next level starts, and passing the newest level raises
	/// "&lt;MeshType&gt;ReachedLevel"; past the mesh's last level the section-completed panel shows
	/// instead. After a fail the same level starts again.
	/// </summary>
	public void StartNewLevel (bool levelPassed, bool levelFailed)
	{
		SharedInfo info = SharedInfo.instance;
		UIController.instance.SetButtonsPassive ();

		if (levelPassed) {
			string reachedKey = info.MeshType + "ReachedLevel";
			if (info.CurrentLevel == EncryptedPlayerPrefs.GetInt (reachedKey, 1)) {
				EncryptedPlayerPrefs.SetInt (reachedKey, info.CurrentLevel + 1);
			}
			if (info.CurrentLevel >= info.MeshLevelCounts [info.MeshType]) {
				UIController.instance.SetCompletedPanelActive ();
				return;
			}
			info.CurrentLevel++;
		}
		Debug.Log ("Level start: " + info.MeshType + " " + info.CurrentLevel);
	}

	public void RestartLevel ()
	{
		StartNewLevel (false, false);
	}

	/// <summary>
	/// After a rewarded video on a failed level: the fail buttons go and play goes on as after a
	/// success.
	/// </summary>
	public void SkipLevel ()
	{
		UIController.instance.SetFailButtonPassiveAfterRewardedAd ();
		StartNewLevel (true, false);
	}

	public void DiamondAddAnim (int diamondCount, int animCount)
	{
		Purchaser.instance.DiamondAdd (diamondCount);
	}
}

using UnityEngine.SceneManagement;

public class TimeChallengeManager : SingletonBehaviour<TimeChallengeManager>
{
	/// <summary>
	/// After a rewarded video: the time-pressure run goes on in the scene it runs in, and the
	/// continue is counted.
	/// </summary>
	public void ContinueGame ()
	{
		SharedInfo.instance.TimePressureIsCont = true;
		SharedInfo.instance.TimePressureContCnt++;
		SceneManager.LoadScene (SceneManager.GetActiveScene ().name);
	}
}

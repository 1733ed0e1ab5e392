using UnityEngine.SceneManagement;

public class EnduranceManager : SingletonBehaviour<EnduranceManager>
{
	/// <summary>
	/// After a rewarded video: the endurance run goes on from EnduranceContScore, which is kept.
	/// </summary>
	public void ContinueGame ()
	{
		SharedInfo.instance.EnduranceIsCont = true;
		SceneManager.LoadScene ("EnduranceMain");
	}
}

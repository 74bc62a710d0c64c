/*
 * Loading-scene script that passes its serialized ad IDs to AdsManager, shows a bottom banner,
 * requests an interstitial and starts Unity Ads. After loadingtime seconds it loads the next scene
 * by build index.
 */
using UnityEngine;

public class AdInitialization : MonoBehaviour
{
	[SerializeField]
	private string BannerId;

	[SerializeField]
	private string InterstitialId;

	[SerializeField]
	private string unityid;

	[SerializeField]
	private float loadingtime = 6f;

	private void Awake()
	{
		// Keeps the screen from dimming or locking while this scene waits.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	private void Start()
	{
		// Invoke runs on scaled time, so a timeScale of 0 left by an earlier scene would stop
		// NextLevel from ever firing.
		Time.timeScale = 1f;
		// The IDs are assigned before any AdsManager.Instance call, so the banner and interstitial
		// requests below can use them.
		AdsManager.BannerId = BannerId;
		AdsManager.InterstitialId = InterstitialId;
		AdsManager.Instance.ShowBannnerAtBottom();
		AdsManager.Instance.RequestInterstitial();
		AdsManager.Instance.InitUnityadd(unityid);
		Invoke("NextLevel", loadingtime);
	}

	private void NextLevel()
	{
		Application.LoadLevel(Application.loadedLevel + 1);
	}

	private void ShowInterstitial()
	{
		AdsManager.Instance.ShowInterstitial();
	}
}

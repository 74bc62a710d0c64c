using UnityEngine;
using System.Collections;

/// <summary>
/// Shows a full-screen loading texture while ad calls are delayed by a few frames through
/// coroutines.
/// </summary>
public class AllAdsCallings : MonoBehaviour {
	public bool loadingbool;
	public Texture loadingtex;
	// Use this for initialization
	void Start () {
	
		loadingbool = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void admobads()
	{
		StartCoroutine("admobadss");
		loadingbool = true;
		StartCoroutine ("loadinghide");
	}
	public void admobadsbanner()
	{
		StartCoroutine ("admobadssban");

	}
	public void unityadss()
	{
		StartCoroutine("unityadsss");
	}
	public void hideadss()
	{
		AdsManager.Instance.HideBannner ();
		print ("hideadsssssssssssssss");

	}

	IEnumerator admobadssban()
	{

		// Eleven waits of zero seconds (0 to 10 inclusive), each lasting at least one frame,
		// before the banner is requested.
		int ic = 0;
		while (ic <= 10) 
		{
			yield return new WaitForSeconds(0f);
			ic++;
		}

		AdsManager.Instance.ShowSmarBannnerAtBottom ();

		print ("admobaBanerrrrrrrrrrr");


	}
	IEnumerator admobadss()
	{
		
		int i = 0;
		while (i <= 10) 
		{
			yield return new WaitForSeconds(0f);
			i++;
		}
		print("admobadsssssssssss");
		AdsManager.Instance.ShowInterstitial ();
	



	}
	IEnumerator unityadsss()
	{
		
		int ia = 0;
		while (ia <= 10) 
		{
			yield return new WaitForSeconds(0f);
			ia++;
		}
		print("unityadssssssssssss");
		AdsManager.Instance.ShowUnityadd ();
		
		
		
	}
	void OnGUI()
	{
		// Draws over the whole screen only while the loading flag is set.
		if (loadingbool == true) {
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),loadingtex);
		}
	}
	IEnumerator loadinghide()
	{
		int aaa = 0;
		// 71 waits, so the overlay stays up well past the 11-wait interstitial delay.
		while (aaa <=70) 
		{
			yield return new WaitForSeconds(0f);
			aaa++;
		}

		loadingbool = false;



	}
}

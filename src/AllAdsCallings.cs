/*
 * Starts ad requests on the shared AdsManager through named coroutines that each wait about eleven
 * frames before calling it, and covers the screen with a loading texture while an interstitial is
 * requested.
 */
using UnityEngine;
using System.Collections;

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
		// The loading overlay stays up until loadinghide clears it, about seventy-one frames
		// later, whether or not the ad has appeared by then.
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

		int i = 0;
		while (i <= 10) 
		{
			// A zero-second wait resumes on the next frame, so i running 0 through 10 gives eleven
			// frames of delay.
			yield return new WaitForSeconds(0f);
			i++;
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
		
		int i = 0;
		while (i <= 10) 
		{
			yield return new WaitForSeconds(0f);
			i++;
		}
		print("unityadssssssssssss");
		AdsManager.Instance.ShowUnityadd ();
		
		
		
	}
	void OnGUI()
	{
		if (loadingbool == true) {
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),loadingtex);
		}
	}
	IEnumerator loadinghide()
	{
		int i = 0;
		while (i <=70) 
		{
			yield return new WaitForSeconds(0f);
			i++;
		}

		loadingbool = false;



	}
}

// Stand-in for the ad networks (banners, interstitials and video ads) that the game calls: no ad
// is fetched or shown; each call prints one line of what a player would see, ids included.
using System;

public class AdsManager
{
	public static string BannerId;
	public static string InterstitialId;
	string unityId;

	public static AdsManager Instance { get; } = new AdsManager();

	public void ShowBannnerAtBottom()
	{
		Console.WriteLine("ad: banner " + BannerId + " at the bottom");
	}

	public void ShowSmarBannnerAtBottom()
	{
		Console.WriteLine("ad: smart banner " + BannerId + " at the bottom");
	}

	public void HideBannner()
	{
		Console.WriteLine("ad: banner hidden");
	}

	public void RequestInterstitial()
	{
		Console.WriteLine("ad: interstitial " + InterstitialId + " requested");
	}

	public void ShowInterstitial()
	{
		Console.WriteLine("ad: interstitial " + InterstitialId + " shown");
	}

	public void InitUnityadd(string id)
	{
		unityId = id;
		Console.WriteLine("ad: video ads started with " + id);
	}

	public void ShowUnityadd()
	{
		Console.WriteLine("ad: video ad " + unityId + " shown");
	}
}

/*
 * Shows a clickable cross-promotion icon whose texture and link rotate through parallel arrays,
 * with the position kept in PlayerPrefs so each call or session advances to the next entry.
 */
using UnityEngine;

public class CrossMarket : MonoBehaviour {
	
	private static CrossMarket instance;
	public static CrossMarket Instance
	{
		get{ return instance; }
	}
	
	public Texture2D[] tex;
	public string[] links;
	public int num;
	
	public Rect iconRect;
	public Rect iconRectBackground;
	public Texture2D currTex;
	public Texture2D backgroundTex;
	
	private static bool show = true;
	private string link;
	
	public GUIStyle crossMarketStyle;
	
	void Awake()
	{
		instance = this;
	}
	// Use this for initialization
	void Start () {
		float w = Screen.width;
		float h = Screen.height;
		
		iconRect = new Rect(w * 0.009f, h * 0.03f, w * 0.1f, w * 0.1f);
		// Strip of the same width placed directly under the square icon.
		iconRectBackground = new Rect(w * 0.009f, h * 0.03f + w * 0.1f, w * 0.1f, w * 0.0275f);
		
		ShowAd();
	}
	public  void ShowAd()
	{
		num = PlayerPrefs.GetInt("crossmarketNum", 0);
		
		// Example with 3 textures and a stored 5: index 2 is shown and 3 is saved, which wraps to
		// 0 next time; links needs at least as many entries as tex.
		num = num%tex.Length;
		currTex = tex[num];
		link = links[num];
		num++;
		PlayerPrefs.SetInt("crossmarketNum", num);
		
		
		show = true;
	}
	
	public static void Hide()
	{
		show = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnGUI()
	{
		if(show)
		{
			GUI.DrawTexture(iconRectBackground, backgroundTex);
			crossMarketStyle.normal.background = currTex;
			
			if(GUI.Button(iconRect, string.Empty, crossMarketStyle))
			{
				Application.OpenURL(link);
				ShowAd();
			}
		}
	}
}

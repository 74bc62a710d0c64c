using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour
{
	public int currentHealth = 100;
	// The stored best and the total of all runs; Menue saves both.
	public int score;
	public int totalscore;
	public Text Bestscore;
	public Text Bestscore1;

	private static ScoreManager instance;
	public static ScoreManager Instance
	{
		get { return instance; }
	}

	private void Awake()
	{
		instance = this;
	}

	private void Start()
	{
		score = PlayerPrefs.GetInt("scorepref", 0);
		totalscore = PlayerPrefs.GetInt("totalscore", 0);
		Bestscore.text = score.ToString();
	}

	public void increasehealth()
	{
		currentHealth += 10;
	}
}

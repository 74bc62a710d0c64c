using UnityEngine;

public class GameManager : MonoBehaviour
{
	public enum MainStates
	{
		MENU,
		GAME,
		PAUSE,
		GAMEOVER,
		LEVELCOMPLETE,
		HOWTOPLAY,
		QUIT,
		LEVELS,
		GoatPanel
	}

	// MENU is the first value, so a loaded scene starts at the menu.
	public MainStates mainstate;

	private static GameManager instance;
	public static GameManager Instance
	{
		get { return instance; }
	}

	private void Awake()
	{
		instance = this;
	}
}

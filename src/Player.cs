using UnityEngine;

public class Player : MonoBehaviour
{
	public Animator anim;

	private static Player instance;
	public static Player Instance
	{
		get { return instance; }
	}

	private void Awake()
	{
		instance = this;
	}

	// GUIManager calls this once when health runs out; its Update then shows the game-over panel.
	public void gameover()
	{
		GameManager.Instance.mainstate = GameManager.MainStates.GAMEOVER;
	}
}

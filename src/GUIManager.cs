/*
 * Runs the menus, goat selection, in-game HUD and the pause and game-over flow of one scene
 * through a single scene-wide instance exposed by Instance. Button handlers change
 * GameManager.Instance.mainstate and toggle a few objects directly, and Update then reacts every
 * frame: it swaps the visible panel to match the state, drains health on a timer while in GAME,
 * fires the one-time game-over sequence and maps Escape to state changes. goatstate is shared by
 * the selection arrows, OnPlay and Update, and it picks which camera follower script is enabled
 * and which arrow is hidden. Unlock flags and scores live in PlayerPrefs, and a "restart" flag
 * carries a replay request across the scene reload done by OnRestart.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using AssemblyCSharp;

/// <summary>
/// Needs every inspector reference below assigned, a camera tagged MainCamera that carries all ten
/// SmoothFollow variants plus an Animation, and an active object named alladscallings, because most
/// handlers use these directly.
/// </summary>
public class GUIManager : MonoBehaviour
{
    /// <summary>
    /// Ordered list of the five selectable goats; Onright and Onleft move one step along this
    /// order, and Update hides the left arrow at goat1 and the right arrow at goat5.
    /// </summary>
    public enum mainstat
    {
        goat1,
        goat2,
        goat3,
        goat4,
        goat5
    }

    /// <summary>
    /// Frame countdown that must drop below zero before timer starts draining; Update resets it to
    /// 100 with each health tick.
    /// </summary>
    public  int counter = 100;
    /// <summary>
    /// Seconds left before the next 5-point health loss; it only decreases once counter is
    /// negative, and Update then resets it to 10.
    /// </summary>
    public  float timer = 10;
    public float timestep = 0.5f;
    /// <summary>
    /// First stage of an endless display loop: each stage yields 81 times (w runs from 0 through
    /// 80), shows only its own g object, then starts the next stage by name, so g1, g2, g3 and g4
    /// take turns until this object is deactivated or destroyed.
    /// </summary>
    IEnumerator game1()
    {
        int w = 0;
        while (w <= 80)
        {
            // WaitForSeconds(0) still suspends the coroutine, so the loop spreads over at least 81
            // frames instead of finishing at once; the pause scales with frame rate rather than
            // with elapsed time.
            yield return new WaitForSeconds(0f);
            w++;
        }
        g1.SetActive(true);
        g2.SetActive(false);
        g3.SetActive(false);
        g4.SetActive(false);
        // Started by string name, so renaming game2 breaks the chain at run time without a compile
        // error.
        StartCoroutine("game2");
    }
    IEnumerator game2()
    {
        int w = 0;
        while (w <= 80)
        {
            yield return new WaitForSeconds(0f);
            w++;
        }
        g1.SetActive(false);
        g2.SetActive(true);
        g3.SetActive(false);
        g4.SetActive(false);
        StartCoroutine("game3");

    }
    IEnumerator game3()
    {
        int w = 0;
        while (w <= 80)
        {
            yield return new WaitForSeconds(0f);
            w++;
        }
        g1.SetActive(false);
        g2.SetActive(false);
        g3.SetActive(true);
        g4.SetActive(false);
        StartCoroutine("game4");

    }


    IEnumerator game4()
    {
        int w = 0;
        while (w <= 80)
        {
            yield return new WaitForSeconds(0f);
            w++;
        }
        g1.SetActive(false);
        g2.SetActive(false);
        g3.SetActive(false);
        g4.SetActive(true);
        // Closes the loop back to game1, so the cycle does not end on its own.
        StartCoroutine("game1");

    }

    void Start()
	{
		// Sound index 5 is the one muted by OnPause and by the game-over branch of Update, and
		// unmuted by OnResume.
		SoundManager.Instance.s1[5].Play ();
		
		bacha.SetActive (false);
		PopUp.SetActive(false);
		energypopup.SetActive (false);
		wolfpopup.SetActive (false);
		popuphealth.SetActive (false);
		// Keeps the device screen on while this scene runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		playerTemp = GameObject.FindGameObjectWithTag("Player");
		
		
		// Builds the unlock table: slot 0 is forced to 1 so the first goat is usable on a fresh
		// install, and every other slot reads its GoatUnlock{i} key, defaulting to 0 (locked) when
		// the key is absent.
		for (int i = 0; i < GoatNumUnlock.Length; i++)
		{
			if (i == 0)
			{
				GoatNumUnlock[0] = 1;
			}
			else
			{
				GoatNumUnlock[i] = PlayerPrefs.GetInt("GoatUnlock"+i , 0);
			}
		}
		// Shows the unlock button for each locked slot and writes the whole table back, including
		// slots that were just read with their default.
		UpdateGoatButtons();
        // OnRestart writes 11 just before the scene reloads; clearing it before OnPlay means only
        // the first load after a restart skips straight into play, and later loads stop on the
        // menu.
        if (PlayerPrefs.GetInt("restart", 0) == 11)
        {
            PlayerPrefs.SetInt("restart", 0);
            OnPlay();
        }
       // Starts the g1 to g4 display loop.
       StartCoroutine("game1");
        // DontRequireReceiver means no error when no child handles the message, but
        // GameObject.Find returns null when no active object has this name, and the call would
        // then throw.
        GameObject.Find("alladscallings").gameObject.BroadcastMessage("admobadsbanner", SendMessageOptions.DontRequireReceiver);
    }
       
	/// <summary>
	/// Quits the application; where Application.Quit is ignored, such as in the editor, nothing
	/// visible happens.
	/// </summary>
	public void yes()
	{
		Application.Quit ();

	}
	/// <summary>
	/// Reloads the village scene, which rebuilds every object in it, this component included.
	/// </summary>
	public void NO()
	{
		Application.LoadLevel ("village"); 
	}
	public void Menue()
	{
		// The default 8 means the key was never written; the LEVELS branch of Update replaces it
		// with 1 after the first showing, so the bonus popup appears only until then.
		if(PlayerPrefs.GetInt("onetime",8)==8)
		{
			bounaspopup.SetActive(true);
		}

		// Folds the finished run (StaticClass.score) into the lifetime total and keeps the best
		// single run in scorepref. Example: stored best 50 and a run of 70 gives best text 70 and
		// scorepref 70, while a run of 30 keeps 50. Without the key, the run becomes the best as
		// it is.
		if (PlayerPrefs.HasKey ("scorepref")) 
		{

			ScoreManager.Instance.totalscore += StaticClass.score;
			// ScoreManager.score is overwritten with the stored best here, so the value Goat2u
			// later spends is the best score, not the last run.
			ScoreManager.Instance.score = PlayerPrefs.GetInt ("scorepref");



			if (StaticClass.score > ScoreManager.Instance.score) 
			{
				ScoreManager.Instance.Bestscore.text = StaticClass.score.ToString ();
				PlayerPrefs.SetInt ("scorepref", StaticClass.score);
			} else
			{
				ScoreManager.Instance.Bestscore.text = ScoreManager.Instance.score.ToString ();
			}
		}  else
		{
			PlayerPrefs.SetInt ("scorepref", StaticClass.score);
			ScoreManager.Instance.totalscore += StaticClass.score;
			ScoreManager.Instance.Bestscore.text = StaticClass.score.ToString();
		}
		// Writes the in-memory total, including any spending by Goat3u, Goat4u or Goat5u made
		// before this call.
		PlayerPrefs.SetInt("totalscore", ScoreManager.Instance.totalscore);
		
		// Forces the writes to disk before the scene reload below.
		PlayerPrefs.Save ();
		GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		joystick.SetActive(false);
		mainMenuObj.SetActive (true);
		GoatPanel.SetActive (false);
		gameOverObj.SetActive (false);
		pauseObj.SetActive (false);
		// Hands the camera from the gameplay follower back to its menu animation before the
		// reload.
		GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow> ().enabled = false;
		GameObject.FindGameObjectWithTag ("MainCamera").GetComponent <Animation> ().enabled = true;
		// The reload rebuilds the menu through Start, so the UI changes above only last until it
		// completes.
		Application.LoadLevel ("village");
	}
    /// <summary>
    /// Opens a fixed store page through the platform's URL handler; the three link handlers below
    /// follow the same pattern with other pages.
    /// </summary>
    public void nuclearBomb()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalvemex.nuclear.bomb.truck.transporter");
    }

    public void helifighter()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalvemex.heli.fighter.combat.gunship");
    }

    public void deadzombies()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalvemex.dead.arena.zombies.underworlds");
    }

    public void football()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalvemex.kick.footballer.shootout.penalty");
    }

	/// <summary>
	/// Switches to the goat panel. Update has no branch for the GoatPanel state, so the panels are
	/// toggled here directly.
	/// </summary>
	public void GoatSelection()
	{
		GameManager.Instance.mainstate = GameManager.MainStates.GoatPanel;
		
		mainMenuObj.SetActive (false);
		GoatPanel.SetActive (true);
	}
	
	
	/// <summary>
	/// Starts at 1 because slot 0 has no unlock button. A slot holding 0 shows its unlock button,
	/// and any other value hides it. GoatUnlockButtons must be at least as long as GoatNumUnlock.
	/// Each flag is written back to GoatUnlock{i} and saved, so calling this after changing a slot
	/// persists the unlock.
	/// </summary>
	public void UpdateGoatButtons()
	{
		for(int i = 1; i < GoatNumUnlock.Length; i++)
		{
			if(GoatNumUnlock[i] == 0)
			{
				GoatUnlockButtons[i].SetActive(true);
			}
			else
			{
				GoatUnlockButtons[i].SetActive(false);
			}
			
			PlayerPrefs.SetInt("GoatUnlock"+i, GoatNumUnlock[i]);
		}
		PlayerPrefs.Save();
	}
	
	
	/// <summary>
	/// Shows model 0 of Goatselection, closes the panel and starts play as goat1. goatstate is set
	/// before OnPlay because OnPlay reads it to enable the matching camera follower.
	/// </summary>
	public void Goat1()
	{
		// Among the five play handlers, only Goat1 and Goat2 write levelNum.
		PlayerPrefs.SetInt ("levelNum", 1);
		
		// Enables the Player component on the object tagged player; Goat2 to Goat5 do the same
		// after OnPlay instead of before it.
		GameObject.FindGameObjectWithTag ("player").GetComponent<Player>().enabled = true;
		Goatselection[0].SetActive(true);
		Goatselection[1].SetActive(false);
		Goatselection[2].SetActive(false);
		Goatselection[3].SetActive(false);
		Goatselection[4].SetActive(false);
		GoatPanel.SetActive(false);
		goatstate = mainstat.goat1;
		OnPlay ();
	}
	/// <summary>
	/// Same flow as Goat1 for the second model and goat2.
	/// </summary>
	public void Goat2()
	{
		PlayerPrefs.SetInt ("levelNum", 2);
		Goatselection[0].SetActive(false);
		Goatselection[1].SetActive(true);
		Goatselection[2].SetActive(false);
		Goatselection[3].SetActive(false);
		Goatselection[4].SetActive(false);
		GoatPanel.SetActive(false);
		goatstate = mainstat.goat2;
		OnPlay ();
		GameObject.FindGameObjectWithTag ("player").GetComponent<Player>().enabled = true;
	}
	/// <summary>
	/// Same flow for the third model and goat3, without writing levelNum.
	/// </summary>
	public void Goat3()
	{
		
		Goatselection[0].SetActive(false);
		Goatselection[1].SetActive(false);
		Goatselection[2].SetActive(true);
		Goatselection[3].SetActive(false);
		Goatselection[4].SetActive(false);
		GoatPanel.SetActive(false);
		goatstate = mainstat.goat3;
		OnPlay ();
		GameObject.FindGameObjectWithTag ("player").GetComponent<Player>().enabled = true;
		
	}
	public void Goat4()
	{
		Goatselection[0].SetActive(false);
		Goatselection[1].SetActive(false);
		Goatselection[2].SetActive(false);
		Goatselection[3].SetActive(true);
		Goatselection[4].SetActive(false);
		GoatPanel.SetActive(false);
		goatstate = mainstat.goat4;
		OnPlay ();
		GameObject.FindGameObjectWithTag ("player").GetComponent<Player>().enabled = true;
	}
	public void Goat5()
	{
		Goatselection[0].SetActive(false);
		Goatselection[1].SetActive(false);
		Goatselection[2].SetActive(false);
		Goatselection[3].SetActive(false);
		Goatselection[4].SetActive(true);
		GoatPanel.SetActive(false);
		goatstate = mainstat.goat5;
		OnPlay ();
		GameObject.FindGameObjectWithTag ("player").GetComponent<Player> ().enabled = true;
	}
	/// <summary>
	/// Spends 20 from ScoreManager.score, which Menue loads from the stored best. The check is
	/// strict, so exactly 20 is not enough. Only the unlock flag is persisted here, through
	/// UpdateGoatButtons; the reduced score stays in memory.
	/// </summary>
	public void Goat2u()
	{
		if (ScoreManager.Instance.score > 20) 
		{
			Goatselection[0].SetActive(false);
			Goatselection[1].SetActive(true);
			Goatselection[2].SetActive(false);
			Goatselection[3].SetActive(false);
			Goatselection[4].SetActive(false);
			GameObject.FindGameObjectWithTag ("player").GetComponent<Player>().enabled = true;
			ScoreManager.Instance.score -= 20;
			GoatNumUnlock[1] = 1;
			UpdateGoatButtons();
		}
	}
	/// <summary>
	/// Spends 4000 of the lifetime total. With 4500 the total drops to 500, and slot 2 is unlocked
	/// and saved. Exactly 4000 fails the strict check. The total itself reaches PlayerPrefs only
	/// when Menue runs.
	/// </summary>
	public void Goat3u()
	{
		if(ScoreManager.Instance.totalscore>4000)
		{
			Goatselection[0].SetActive(false);
			Goatselection[1].SetActive(false);
			Goatselection[2].SetActive(true);
			Goatselection[3].SetActive(false);
			Goatselection[4].SetActive(false);
			ScoreManager.Instance.totalscore -= 4000;
			GoatNumUnlock[2] = 1;
			UpdateGoatButtons();
		}
	}
	/// <summary>
	/// Same pattern with a price of 6000 for slot 3.
	/// </summary>
	public void Goat4u()
	{
		if (ScoreManager.Instance.totalscore > 6000) 
		{
			Goatselection[0].SetActive(false);
			Goatselection[1].SetActive(false);
			Goatselection[2].SetActive(false);
			Goatselection[3].SetActive(true);
			Goatselection[4].SetActive(false);
			ScoreManager.Instance.totalscore -=6000;
			GoatNumUnlock[3] = 1;
			UpdateGoatButtons();
		}
	}
	/// <summary>
	/// Same pattern with a price of 8000 for slot 4.
	/// </summary>
	public void Goat5u()
	{
		if(ScoreManager.Instance.totalscore>8000)
		{
			Goatselection[0].SetActive(false);
			Goatselection[1].SetActive(false);
			Goatselection[2].SetActive(false);
			Goatselection[3].SetActive(false);
			Goatselection[4].SetActive(true);
			ScoreManager.Instance.totalscore -= 8000;
			GoatNumUnlock[4] = 1;
			UpdateGoatButtons();
		}
	}


    /// <summary>
    /// Update sees HOWTOPLAY and shows howToPlayObj on the next frame.
    /// </summary>
    public void OnHowToPlay()
    {

        joystick.SetActive(false);
        GameManager.Instance.mainstate = GameManager.MainStates.HOWTOPLAY;
    }

    /// <summary>
    /// Shares a fixed title and store link through SocialNetworks.
    /// </summary>
    public void OnShare()
    {
		SocialNetworks.ShareURL ("Bhans Ki Dum : Angry Simulator", "https://play.google.com/store/apps/details?id=com.dalvemex.bhans.ki.dum.angrysimulator");
    }

	/// <summary>
	/// Opens a fixed store search page through the platform's URL handler.
	/// </summary>
	public void OnMoreApps()
	{
		Application.OpenURL ("https://play.google.com/store/search?q=GARNOLIO&c=apps");
	}
    /// <summary>
    /// Only hides the joystick; the switch into the QUIT state comes from Escape in Update.
    /// </summary>
    public void OnQuit()
    {

        joystick.SetActive(false);
    }

    /// <summary>
    /// Undoes OnPause: it unmutes sound 5, re-enables the Player component and the joystick,
    /// returns to GAME so the health timer in Update runs again, and hides the banner.
    /// </summary>
    public void OnResume()
    {

		SoundManager.Instance.s1 [5].mute = false;
		GameObject.FindGameObjectWithTag ("player").GetComponent<Player> ().enabled = true;
		joystick.SetActive(true);
        GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		AdsManager.Instance.HideBannner ();

    }

    /// <summary>
    /// Closes the how-to-play panel and returns to MENU, which Update then shows.
    /// </summary>
    public void Howtoplaybtn()
    {

		howToPlayObj.SetActive (false);
        GameManager.Instance.mainstate = GameManager.MainStates.MENU;
    }

    /// <summary>
    /// Freezes play without changing Time.timeScale. The Player component is disabled and its
    /// goatAnim parameter set to 0, popups and the enemy are hidden, and the PAUSE state stops the
    /// health drain in Update.
    /// </summary>
    public void OnPause()
    {
		SoundManager.Instance.s1 [5].mute = true;
		energypopup.SetActive (false);
		energybabypop.SetActive (false);
		bounaspopup.SetActive (false);
		enemy.SetActive(false);
		PopUp.SetActive(false);
		Player.Instance.anim.SetInteger("goatAnim",0);
		print ("pauseddddddddddddddddd");
		GameObject.FindGameObjectWithTag ("player").GetComponent<Player> ().enabled = false;
		joystick.SetActive(false);
        GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
		// Asks the children of alladscallings, through these two messages, to show their ads.
		GameObject.Find ("alladscallings").gameObject.BroadcastMessage("admobadsbanner",SendMessageOptions.DontRequireReceiver);
		GameObject.Find ("alladscallings").gameObject.BroadcastMessage("unityadss",SendMessageOptions.DontRequireReceiver);

    }

    /// <summary>
    /// Reloads the scene and leaves restart = 11, so the new Start calls OnPlay directly. LoadLevel
    /// returns to this method, so setting the flag and the hideadss broadcast still run.
    /// </summary>
    public void OnRestart()
    {

        GameObject.FindGameObjectWithTag ("player").GetComponent<Player>().enabled = true;
		Application.LoadLevel("village");
        PlayerPrefs.SetInt("restart", 11);
        GameObject.Find("alladscallings").gameObject.BroadcastMessage("hideadss", SendMessageOptions.DontRequireReceiver);
    }
    /// <summary>
    /// Begins a round: it clears the run score, shows the in-game objects, sets GAME so Update
    /// swaps in the HUD, and hands the camera from its menu animation to a follower script.
    /// </summary>
    public void OnPlay()
    {
        StaticClass.score = 0;
        bacha.SetActive(true);
		CrossMarket.Hide();
        isplay = true;
        SelectionPannel.SetActive(false);
        SoundManager.Instance.s1[0].Play();
        energypopup.SetActive(true);
        GameManager.Instance.mainstate = GameManager.MainStates.GAME;
        GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Animation>().enabled = false;
        mainMenuObj.SetActive(false);
        joystick.SetActive(true);

        // Sets timeScale to 1; this class never lowers it, so pausing here relies on state and
        // disabled components instead.
        Time.timeScale = 1;
		// Enables one gameplay follower by goatstate (SmoothFollow, a, b, c and d for goat1 to
		// goat5) and disables the rest, including the selection-screen followers whose names end
		// in 1, so only one script drives the camera.
		if (goatstate == mainstat.goat1) 
		{
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow> ().enabled = true;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowa> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowb> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowc> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowd> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowa1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowb1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowc1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowd1> ().enabled = false;
		}
		if (goatstate == mainstat.goat2) 
		{
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowa> ().enabled = true;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowb> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowc> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowd> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowa1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowb1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowc1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowd1> ().enabled = false;
		}
		if (goatstate == mainstat.goat3) 
		{
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowa> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowb> ().enabled = true;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowc> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowd> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowa1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowb1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowc1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowd1> ().enabled = false;
		}
		if (goatstate == mainstat.goat4) {
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowa> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowb> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowc> ().enabled = true;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowd> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowa1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowb1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowc1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowd1> ().enabled = false;
		}
		if (goatstate == mainstat.goat5) {
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowa> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowb> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowc> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowd> ().enabled = true;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowa1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowb1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowc1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowd1> ().enabled = false;
		}
        // Hides ads once play starts.
        GameObject.Find("alladscallings").gameObject.BroadcastMessage("hideadss", SendMessageOptions.DontRequireReceiver);

    }
	/// <summary>
	/// Opens the goat selection screen in the LEVELS state, with the goat1 preview follower enabled
	/// and the lifetime total on display. Every play and lock button except Play1 is hidden;
	/// Onright and Onleft show the right set as the player browses.
	/// </summary>
	public void Onselectpannel()
	{
		SelectionPannel.SetActive(true);
		GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
		SoundManager.Instance.s1[2].Play();
		GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow1>().enabled =true;
		ScoreManager.Instance.Bestscore1.text = ScoreManager.Instance.totalscore.ToString();
		GameObject.FindGameObjectWithTag ("MainCamera").GetComponent <Animation> ().enabled = false;
        mainMenuObj.SetActive(false);
		joystick.SetActive(false);
		Play2.SetActive (false);
		Play3.SetActive (false);
		play3u.SetActive (false);
		Play4.SetActive (false);
		play4u.SetActive (false);
		Play5.SetActive (false);
		play5u.SetActive (false);
		// Shows the bonus popup on the first visit; the LEVELS branch in Update then sets onetime
		// to 1.
		if(PlayerPrefs.GetInt("onetime",8)==8)
		{
			bounaspopup.SetActive(true);
		}
		GameObject.Find ("alladscallings").gameObject.BroadcastMessage("admobads",SendMessageOptions.DontRequireReceiver);



    }
    public void StartLevel()
    {
       
    }
	/// <summary>
	/// Goat currently browsed or played. Onright, Onleft, OnPlay and the arrow logic in Update all
	/// read it, and the selection arrows and Goat handlers write it.
	/// </summary>
	public mainstat goatstate;


    /// <summary>
    /// Advances the selection by one goat. Each step plays the click sound, enables the next
    /// preview follower, shows that goat's model, moves goatstate forward and shows its play
    /// button. The goat3 lock overlay depends on totalscore, while goat4 and goat5 show theirs on
    /// every step. At goat5 the state stays put and only the goat5 preview is applied again.
    /// </summary>
    public void Onright()
    {
		if (goatstate == mainstat.goat1) {
			SoundManager.Instance.s1[2].Play ();
			Play1.SetActive (false);
			Play2.SetActive (true);
			Play3.SetActive (false);
			play3u.SetActive (false);
			Play4.SetActive (false);
			play4u.SetActive (false);
			Play5.SetActive (false);
			play5u.SetActive (false);
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowa1> ().enabled = true;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowb1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowc1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowd1> ().enabled = false;
			Goatselection [0].SetActive (false);
			Goatselection [1].SetActive (true);
			Goatselection [2].SetActive (false);
			Goatselection [3].SetActive (false);
			Goatselection [4].SetActive (false);
			goatstate = mainstat.goat2;


		} else if (goatstate == mainstat.goat2) {
			SoundManager.Instance.s1 [2].Play ();
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowa1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowb1> ().enabled = true;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowc1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowd1> ().enabled = false;
			Goatselection [0].SetActive (false);
			Goatselection [1].SetActive (false);
			Goatselection [2].SetActive (true);
			Goatselection [3].SetActive (false);
			Goatselection [4].SetActive (false);
			goatstate = mainstat.goat3;
			Play1.SetActive (false);
			Play2.SetActive (false);

			Play3.SetActive (true);
			Play4.SetActive (false);
			play4u.SetActive (false);
			Play5.SetActive (false);
			play5u.SetActive (false);

			// Uses the same 4000 limit as Goat3u: a totalscore of 3500 shows play3u, and 4200
			// hides it.
			if(ScoreManager.Instance.totalscore>4000)
			{
				play3u.SetActive (false);
			}
			else
				play3u.SetActive (true);
		} else if (goatstate == mainstat.goat3) {
			SoundManager.Instance.s1 [2].Play ();
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowa> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowb> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowc> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowd> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowa1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowb1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowc1> ().enabled = true;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowd1> ().enabled = false;
			Goatselection [0].SetActive (false);
			Goatselection [1].SetActive (false);
			Goatselection [2].SetActive (false);
			Goatselection [3].SetActive (true);
			Goatselection [4].SetActive (false);
			goatstate = mainstat.goat4;
			Play1.SetActive (false);
			Play2.SetActive (false);
			Play3.SetActive (false);
			play3u.SetActive (false);
			Play4.SetActive (true);

			play4u.SetActive (true);
			Play5.SetActive (false);
			play5u.SetActive (false);
		} else if (goatstate == mainstat.goat4) {
			SoundManager.Instance.s1 [2].Play ();
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowa> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowb> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowc> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowd> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowa1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowb1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowc1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowd1> ().enabled = true;
			Goatselection [0].SetActive (false);
			Goatselection [1].SetActive (false);
			Goatselection [2].SetActive (false);
			Goatselection [3].SetActive (false);
			Goatselection [4].SetActive (true);
			goatstate = mainstat.goat5;
			Play1.SetActive (false);
			Play2.SetActive (false);
			Play3.SetActive (false);
			play3u.SetActive (false);
			Play4.SetActive (false);
			play4u.SetActive (false);
			Play5.SetActive (true);
			play5u.SetActive (true);
		
		} else if (goatstate == mainstat.goat5) {
			SoundManager.Instance.s1 [2].Play ();
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowa> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowb> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowc> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowd> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowa1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowb1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowc1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowd1> ().enabled = true;
			Goatselection [0].SetActive (false);
			Goatselection [1].SetActive (false);
			Goatselection [2].SetActive (false);
			Goatselection [3].SetActive (false);
			Goatselection [4].SetActive (true);
		}
    }
    /// <summary>
    /// Steps the selection back by one goat, mirroring Onright. At goat1 it only restores the goat1
    /// button set, and moving back to goat3 shows play3u without checking totalscore.
    /// </summary>
    public void Onleft()
    {

		if (goatstate == mainstat.goat1) {
			SoundManager.Instance.s1 [2].Play ();
			Play1.SetActive (true);
			Play2.SetActive (false);
			Play3.SetActive (false);
			play3u.SetActive (false);
			Play4.SetActive (false);
			play4u.SetActive (false);
			Play5.SetActive (false);
			play5u.SetActive (false);

		} else if (goatstate == mainstat.goat2) {
			SoundManager.Instance.s1 [2].Play ();
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowa> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowb> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowc> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowd> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow1> ().enabled = true;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowa1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowb1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowc1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowd1> ().enabled = false;
			Goatselection [0].SetActive (true);
			Goatselection [1].SetActive (false);
			Goatselection [2].SetActive (false);
			Goatselection [3].SetActive (false);
			Goatselection [4].SetActive (false);
			goatstate = mainstat.goat1;
			Play1.SetActive (true);
			Play2.SetActive (false);
			Play3.SetActive (false);
			play3u.SetActive (false);
			Play4.SetActive (false);
			play4u.SetActive (false);
			Play5.SetActive (false);
			play5u.SetActive (false);

		} else if (goatstate == mainstat.goat3) {
			SoundManager.Instance.s1 [2].Play ();
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowa> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowb> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowc> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowd> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowa1> ().enabled = true;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowb1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowc1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowd1> ().enabled = false;
			Goatselection [0].SetActive (false);
			Goatselection [1].SetActive (true);
			Goatselection [2].SetActive (false);
			Goatselection [3].SetActive (false);
			Goatselection [4].SetActive (false);
			goatstate = mainstat.goat2;
			Play1.SetActive (false);
			Play2.SetActive (true);
			Play3.SetActive (false);
			play3u.SetActive (false);
			Play4.SetActive (false);
			play4u.SetActive (false);
			Play5.SetActive (false);
			play5u.SetActive (false);
		} else if (goatstate == mainstat.goat4) {
			SoundManager.Instance.s1 [2].Play ();
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowa> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowb> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowc> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowd> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowa1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowb1> ().enabled = true;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowc1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowd1> ().enabled = false;
			Goatselection [0].SetActive (false);
			Goatselection [1].SetActive (false);
			Goatselection [2].SetActive (true);
			Goatselection [3].SetActive (false);
			Goatselection [4].SetActive (false);
			goatstate = mainstat.goat3;
			Play1.SetActive (false);
			Play2.SetActive (false);
			Play3.SetActive (true);
			play3u.SetActive (true);
			Play4.SetActive (false);
			play4u.SetActive (false);
			Play5.SetActive (false);
			play5u.SetActive (false);
		} else if (goatstate == mainstat.goat5) {
			SoundManager.Instance.s1 [2].Play ();
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowa> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowb> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowc> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowd> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowa1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowb1> ().enabled = false;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowc1> ().enabled = true;
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollowd1> ().enabled = false;
			Goatselection [0].SetActive (false);
			Goatselection [1].SetActive (false);
			Goatselection [2].SetActive (false);
			Goatselection [3].SetActive (true);
			Goatselection [4].SetActive (false);
			goatstate = mainstat.goat4;
			Play1.SetActive (false);
			Play2.SetActive (false);
			Play3.SetActive (false);
			play3u.SetActive (false);
			Play4.SetActive (true);
			play4u.SetActive (true);
			Play5.SetActive (false);
			play5u.SetActive (false);
		}
    }

    // Update is called once per frame
    void Update()
    {
		// Health drain: counter falls by one per frame in GAME. Once it is below zero, 101 frames
		// after a reset, timer counts down real time; when timer reaches 0, health drops by 5 and
		// both reset. At 60 fps that is about 1.7 s plus 10 s per tick. Outside GAME both values
		// freeze.
		if (GameManager.Instance.mainstate == GameManager.MainStates.GAME) 
		{
			counter--;
			if(counter<0)
			{
				timer-=Time.deltaTime;
				
			}
			if (timer <= 0) {
				ScoreManager.Instance.currentHealth -= 5;
				counter = 100;
				timer = 10;
			}
		}
		// Hides the arrow that would step past either end of the goat order; this runs every frame
		// in any state.
		if (goatstate == mainstat.goat1) {
			left.SetActive (false);
		} else
			left.SetActive (true);
		if (goatstate == mainstat.goat5)
			right.SetActive (false);
		else
			right.SetActive (true);
       
       
        // gameovrcal makes this block run once per scene load, even though health stays at or
        // below zero on later frames; a reloaded scene creates a new component with the flag true
        // again.
        if (ScoreManager.Instance.currentHealth <= 0 && gameovrcal)
        {
			QasyeAttack.Instance.Qasye.SetInteger("Qasayeanim",0);
            Player.Instance.gameover();
            gameovrcal = false;
            bacha.SetActive(false);
			energypopup.SetActive (false);
			
			SoundManager.Instance.s1 [5].mute = true;
			energypopup.SetActive (false);
			energybabypop.SetActive (false);
			bounaspopup.SetActive (false);
			enemy.SetActive(false);
			PopUp.SetActive(false);
        }
        // Shows the low-energy popup while health is above 5 and below 30. OnPause and the
        // game-over block above are what hide it again.
        if (ScoreManager.Instance.currentHealth < 30 && ScoreManager.Instance.currentHealth > 5) 
        {
            energybabypop.SetActive (true);
        }
        // IF IN THE MAIN MENU, AND PLAYER CLICKED ESCAPE, SHOW THAT ARE YOU SURE YOU WANNA QUIT.
        if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.MENU)
        {
            // Each branch is an else-if, so one Escape press makes one transition; with separate
            // ifs, MENU would go to QUIT and straight back to MENU in the same frame.
            GameManager.Instance.mainstate = GameManager.MainStates.QUIT;
        }
        // IF PLAYER CLICKED ESCAPE WHEN HE IS ON QUIT, SHOW THAT YOU ARE ON MENU SCENE
        else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.QUIT)
        {
            GameManager.Instance.mainstate = GameManager.MainStates.MENU;
        }
        // IF IN THE PAUSE WHILE PLAYING, PRESSES ESCAPE, RESUME THE GAME.
        else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.PAUSE)
        {
            GameManager.Instance.mainstate = GameManager.MainStates.GAME;
            OnResume();
        }
        // IF IS ON GAME, AND HE PRESSES PAUSE, THE SCENE WILL CHANGE TO PAUSE
        else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.GAME)
        {
            GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
            OnPause();
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.LEVELS)
        {
            GameManager.Instance.mainstate = GameManager.MainStates.MENU;
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.HOWTOPLAY)
        {
            GameManager.Instance.mainstate = GameManager.MainStates.MENU;
        }


        // IF GAME IS PLAYING & GAME HUD IS NOT ON, SHOW IT
        if (GameManager.Instance.mainstate == GameManager.MainStates.GAME && !gameHUDObj.activeSelf)
        {
            // Each panel branch fires only while its target panel is inactive, so the SetActive
            // calls run once per state change rather than every frame, and a panel switched off by
            // other means for the current state comes back on the next frame.
            gameHUDObj.SetActive(true);
            mainMenuObj.SetActive(false);
            SelectionPannel.SetActive(false);
            levelsObj.SetActive(false); 
            pauseObj.SetActive(false);
            gameOverObj.SetActive(false);
            levelCompleteObj.SetActive(false);
            howToPlayObj.SetActive(false);
            quitObj.SetActive(false);

        }
        // IF GAME IS MAINMENU & MAINMENU HUD IS NOT ON, SHOW IT
        else if (GameManager.Instance.mainstate == GameManager.MainStates.MENU && !mainMenuObj.activeSelf)
        {
            gameHUDObj.SetActive(false);
            mainMenuObj.SetActive(true);
            levelsObj.SetActive(false);
			SelectionPannel.SetActive(false);
            pauseObj.SetActive(false);
            gameOverObj.SetActive(false);
            levelCompleteObj.SetActive(false);
            howToPlayObj.SetActive(false);
            quitObj.SetActive(false);

        }
        // IF GAME IS LEVELS & LEVELS HUD IS NOT ON, SHOW IT
        else if (GameManager.Instance.mainstate == GameManager.MainStates.LEVELS && !levelsObj.activeSelf)
        {
			
			// The first visit to LEVELS shows the bonus popup and writes onetime = 1, which stops
			// the checks here, in Menue and in Onselectpannel from showing it again.
			if(PlayerPrefs.GetInt("onetime",8)==8)
			{
				bounaspopup.SetActive(true);
				PlayerPrefs.SetInt("onetime",1);
			}
            gameHUDObj.SetActive(false);
            mainMenuObj.SetActive(false);
            levelsObj.SetActive(true);
			SelectionPannel.SetActive(true);
            pauseObj.SetActive(false);
            gameOverObj.SetActive(false);
            levelCompleteObj.SetActive(false);
            howToPlayObj.SetActive(false);
            quitObj.SetActive(false);
        }
        // IF GAME IS PAUSE & PAUSE HUD IS NOT ON, SHOW IT
        else if (GameManager.Instance.mainstate == GameManager.MainStates.PAUSE && !pauseObj.activeSelf)
        {
            gameHUDObj.SetActive(false);
            mainMenuObj.SetActive(false);
			SelectionPannel.SetActive(false);
            levelsObj.SetActive(false);
            pauseObj.SetActive(true);
            gameOverObj.SetActive(false);
            levelCompleteObj.SetActive(false);
            howToPlayObj.SetActive(false);
            quitObj.SetActive(false);
        }
        // IF GAME IS GAMEOVER & GAMEOVER HUD IS NOT ON, SHOW IT
        else if (GameManager.Instance.mainstate == GameManager.MainStates.GAMEOVER && !gameOverObj.activeSelf)
        {
            // This class never assigns GAMEOVER; the branch shows gameOverObj whenever GameManager
            // holds that state.
            gameHUDObj.SetActive(false);
            mainMenuObj.SetActive(false);
            levelsObj.SetActive(false);
            pauseObj.SetActive(false);
			SelectionPannel.SetActive(false);
            gameOverObj.SetActive(true);
            levelCompleteObj.SetActive(false);
            howToPlayObj.SetActive(false);
            quitObj.SetActive(false);
        }
        // IF GAME IS LEVELCOMPLETE & LEVELCOMPLETE HUD IS NOT ON, SHOW IT
        else if (GameManager.Instance.mainstate == GameManager.MainStates.LEVELCOMPLETE && !levelCompleteObj.activeSelf)
        {
            // This class never assigns LEVELCOMPLETE either; the branch reacts only to GameManager
            // holding that state.
            gameHUDObj.SetActive(false);
            mainMenuObj.SetActive(false);
            levelsObj.SetActive(false);
			SelectionPannel.SetActive(false);
            pauseObj.SetActive(false);
            gameOverObj.SetActive(false);
            levelCompleteObj.SetActive(true);
            howToPlayObj.SetActive(false);
            quitObj.SetActive(false);
        }
        // IF GAME IS HOWTOPLAY & HOWTOPLAY HUD IS NOT ON, SHOW IT
        else if (GameManager.Instance.mainstate == GameManager.MainStates.HOWTOPLAY && !howToPlayObj.activeSelf)
        {
            gameHUDObj.SetActive(false);
            mainMenuObj.SetActive(false);
            levelsObj.SetActive(false);
			SelectionPannel.SetActive(false);
            pauseObj.SetActive(false);
            gameOverObj.SetActive(false);
            levelCompleteObj.SetActive(false);
            howToPlayObj.SetActive(true);
            quitObj.SetActive(false);
        }
        // IF GAME IS QUIT & QUIT HUD IS NOT ON, SHOW IT
        else if (GameManager.Instance.mainstate == GameManager.MainStates.QUIT && !quitObj.activeSelf)
        {
            gameHUDObj.SetActive(false);
            mainMenuObj.SetActive(false);
            levelsObj.SetActive(false);
			SelectionPannel.SetActive(false);
            pauseObj.SetActive(false);
            gameOverObj.SetActive(false);
            levelCompleteObj.SetActive(false);
            howToPlayObj.SetActive(false);
            quitObj.SetActive(true);
        }
        
    }


    /*
     * Here starts the main public variables with inspector access.
     */

	public GameObject GoatPanel;
    public GameObject mainMenuObj;
    public GameObject gameHUDObj;
    public GameObject levelsObj;
    public GameObject pauseObj;
    public GameObject gameOverObj;
    public GameObject levelCompleteObj;
    public GameObject howToPlayObj;
    public GameObject quitObj;
	public Animator anim;
	public GameObject PopUp;
	public GameObject popuphealth;
	public GameObject bounaspopup;
	public GameObject energypopup;
	public GameObject energybabypop;
    public GameObject wolfpopup;
	public GameObject enemy;
    public GameObject bacha;
	public GameObject joystick;


	/// <summary>
	/// Unlock flags per goat slot: 0 means locked and any other value unlocked. Slot 0 is forced to
	/// 1 in Start, and the array length sets how many slots Start and UpdateGoatButtons process.
	/// </summary>
	public int[] GoatNumUnlock;
	
	/// <summary>
	/// Unlock buttons parallel to GoatNumUnlock; UpdateGoatButtons never touches entry 0.
	/// </summary>
	public GameObject[] GoatUnlockButtons;
	

	public GameObject playerTemp;
	public GameObject SelectionPannel;
	/// <summary>
	/// Play buttons and lock overlays for each goat on the selection screen, toggled by
	/// Onselectpannel, Onright and Onleft.
	/// </summary>
	public GameObject Play1;
	public GameObject play1u;
	public GameObject Play2;
	public GameObject play2u;
	public GameObject Play3;
	public GameObject play3u;
	public GameObject Play4;
	public GameObject play4u;
	public GameObject Play5;
	public GameObject play5u;
	public GameObject Blood;
	/// <summary>
	/// Selection arrows that Update hides at the two ends of the goat order.
	/// </summary>
	public GameObject left;
	public GameObject right;
    /// <summary>
    /// Shown one at a time by the game1 to game4 loop.
    /// </summary>
    public GameObject g1;
    public GameObject g2;
    public GameObject g3;
    public GameObject g4;
	


	public bool isplay;
	/// <summary>
	/// One model per goat, indexed 0 to 4 in mainstat order; every handler that touches it assumes
	/// five entries.
	/// </summary>
	public GameObject[] Goatselection;


    /// <summary>
    /// Set in Awake to the most recent instance; reads before any Awake return null, and a second
    /// GUIManager would replace the first.
    /// </summary>
    private static GUIManager instance;
    public static GUIManager Instance
    {
        get
        {
            return instance;
        }
    }

    private void Awake()
    {
        instance = this;
    }
    /// <summary>
    /// Guards the game-over block in Update so it runs once; nothing in this class sets it back to
    /// true.
    /// </summary>
    private bool gameovrcal = true;
}

/*
 * Drives the splash and the village's menus through the host's commands, then checks the game
 * state, which objects are active, the printed ad and sound lines, and the scores. Each test
 * starts from a fresh scene through Open, so no test depends on another. Time is stepped either
 * with wait in seconds or with Frames at sixty per second. Printed() is called just before an
 * action whenever only that action's output should be checked, because each call clears what came
 * before.
 */
using System.Linq;
using AssemblyCSharp;
using UnityEngine;
using Xunit;
using static Game;

public class MenuTests
{
	[Fact]
	public void SplashStartsTheAdsAndLoadsTheVillageAfterSixSeconds()
	{
		Open(0);
		string printed = Printed();
		// All three ad lines are printed on opening the splash, before any time passes.
		Assert.Contains("ad: banner banner-0001 at the bottom", printed);
		Assert.Contains("ad: interstitial interstitial-0001 requested", printed);
		Assert.Contains("ad: video ads started with unity-0001", printed);
		// At 5.9 seconds the splash is still loaded. The extra 0.1 seconds proves the village
		// loads at six seconds and not earlier.
		Do("wait 5.9");
		Assert.Equal(0, Application.loadedLevel);
		Do("wait 0.1");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(GameManager.MainStates.MENU, State);
		Assert.True(Active("mainMenuObj"));
	}

	[Fact]
	public void MenuStartPlaysMusicHidesPopupsShowsLocksAndAsksForTheBannerAfterElevenFrames()
	{
		Open(1);
		Assert.Contains("sound: music", Printed());
		Assert.DoesNotContain(new[] { "PopUp", "energypopup", "wolfpopup", "popuphealth", "bacha" }, Active);
		// The first goat starts unlocked, so only the other four lock buttons are shown.
		Assert.Equal(new[] { false, true, true, true, true }, Gui.GoatUnlockButtons.Select(b => b.activeSelf));
		// The banner request is delayed by frames: it is absent after ten frames and printed on
		// the eleventh.
		Frames(10);
		Assert.DoesNotContain("smart banner", Printed());
		Frames(1);
		Assert.Contains("ad: smart banner banner-0001 at the bottom", Printed());
	}

	[Fact]
	public void MenuCarouselShowsEachPictureForEightyOneFrames()
	{
		string[] pictures = { "g1", "g2", "g3", "g4" };
		Open(1);
		// Nothing is shown for the first eighty frames. After that, each picture appears on the
		// next frame and is still the only one shown eighty frames later. With i % 4, the fifth
		// pass (i = 4) wraps back to g1.
		Frames(80);
		Assert.Empty(pictures.Where(Active));
		for (int i = 0; i < 5; i++)
		{
			Frames(1);
			Assert.Equal(new[] { pictures[i % 4] }, pictures.Where(Active));
			Frames(80);
			Assert.Equal(new[] { pictures[i % 4] }, pictures.Where(Active));
		}
	}

	[Fact]
	public void SelectionShowsPanelsTotalAndInterstitialThenStepsThroughTheGoats()
	{
		Open(1);
		// The total is set before opening the panel, because the panel copies it into Bestscore1
		// when it opens.
		Scores.totalscore = 4123;
		Printed();
		Do("GUIManager Onselectpannel");
		Assert.Equal(GameManager.MainStates.LEVELS, State);
		Assert.All(new[] { "levelsObj", "SelectionPannel", "bounaspopup" }, name => Assert.True(Active(name)));
		Assert.Equal("4123", Scores.Bestscore1.text);
		Assert.True(Get<SmoothFollow1>("camera").enabled);
		// Counted from the selection, the interstitial comes on frame 10 and the loading text goes
		// on frame 70 (9 + 1 + 59 + 1).
		Frames(9);
		Assert.DoesNotContain("interstitial", Printed());
		Frames(1);
		Assert.Contains("ad: interstitial interstitial-0001 shown", Printed());
		Frames(59);
		Assert.Contains("loading", Engine.Drawn);
		Frames(1);
		Assert.DoesNotContain("loading", Engine.Drawn);

		Assert.False(Active("left"));
		// Four presses reach goat5 from the first goat. The fifth press, made while the right
		// arrow is hidden, leaves it at goat5.
		Do("GUIManager Onright", "GUIManager Onright", "GUIManager Onright", "GUIManager Onright", "GUIManager Onright");
		Assert.Equal(GUIManager.mainstat.goat5, Gui.goatstate);
		Assert.True(Active("goat5") && Active("Play5") && Active("play5u") && !Active("right") && !Active("Play4"));
		Assert.True(Get<SmoothFollowd1>("camera").enabled);
		// Browsing the goats spends nothing from the total.
		Assert.Equal(4123, Scores.totalscore);
		Do("GUIManager Onleft", "GUIManager Onleft");
		Assert.True(Active("goat3") && Active("Play3") && !Active("goat5") && Active("right") && Active("left"));
		// Each goat has its own follow: stepping from goat5 back to goat3 swaps the enabled follow
		// from SmoothFollowd1 to SmoothFollowb1.
		Assert.True(Get<SmoothFollowb1>("camera").enabled && !Get<SmoothFollowd1>("camera").enabled);

		// Escape in LEVELS goes back to the menu; after a reload the bonus popup stays hidden.
		Do("key Escape");
		Assert.Equal(GameManager.MainStates.MENU, State);
		Assert.True(Active("mainMenuObj") && !Active("levelsObj"));
		// NO reloads the village; see EscapeAsksBeforeQuittingAndNoReloadsTheVillage.
		Do("GUIManager NO", "GUIManager Onselectpannel");
		Assert.False(Active("bounaspopup"));
	}

	[Fact]
	public void PlayingAGoatFromItsPanelStartsARunWithThatGoatsFollow()
	{
		Open(1);
		Do("GUIManager GoatSelection");
		Assert.Equal(GameManager.MainStates.GoatPanel, State);
		Assert.True(Active("GoatPanel") && !Active("mainMenuObj"));
		// Escape does nothing in the goat panel.
		Do("key Escape");
		Assert.Equal(GameManager.MainStates.GoatPanel, State);
		// Starting a run resets a leftover score of 7 to zero.
		StaticClass.score = 7;
		Printed();
		Do("GUIManager Goat3");
		Assert.Equal(0, StaticClass.score);
		Assert.Equal(GameManager.MainStates.GAME, State);
		Assert.True(Active("gameHUDObj") && Active("joystick") && Active("goat3") && !Active("goat1") && !Active("GoatPanel"));
		// Exactly one follow is left enabled on the camera, and it is the one for goat3.
		Assert.Equal(new[] { "SmoothFollowb" }, Object("camera").Components.OfType<SmoothFollow>().Where(f => f.enabled).Select(f => f.GetType().Name));
		Assert.Contains("ad: banner hidden", Printed());
		Assert.Empty(Engine.Drawn);
	}

	[Fact]
	public void UnlockingAGoatNeedsMoreThanItsCostAndIsKeptAfterAReload()
	{
		Open(1);
		// Goat2 is paid for from the best score and the other goats from the total. A balance
		// equal to the cost is refused. Paying with one point more works and leaves one point: 21
		// - 20 = 1 here, and for the others 4001 - 4000 = 1.
		Scores.score = 20;
		Do("GUIManager Goat2u");
		Assert.True(Gui.GoatUnlockButtons[1].activeSelf);
		Assert.Equal(20, Scores.score);
		Scores.score = 21;
		Do("GUIManager Goat2u");
		Assert.False(Gui.GoatUnlockButtons[1].activeSelf);
		Assert.Equal(1, Scores.score);
		foreach ((string unlock, int index, int cost) in new[] { ("Goat3u", 2, 4000), ("Goat4u", 3, 6000), ("Goat5u", 4, 8000) })
		{
			Scores.totalscore = cost;
			Do("GUIManager " + unlock);
			Assert.True(Gui.GoatUnlockButtons[index].activeSelf);
			Assert.Equal(cost, Scores.totalscore);
			Scores.totalscore = cost + 1;
			Do("GUIManager " + unlock);
			Assert.False(Gui.GoatUnlockButtons[index].activeSelf);
			Assert.Equal(1, Scores.totalscore);
		}
		// The reload triggered by NO shows that every unlock survives: all five unlock flags are
		// 1, and no lock button comes back.
		Do("GUIManager NO");
		Assert.Equal(new[] { 1, 1, 1, 1, 1 }, Gui.GoatNumUnlock);
		Assert.DoesNotContain(Gui.GoatUnlockButtons, b => b.activeSelf);
	}

	[Fact]
	public void HealthDrainsShowsTheLowHealthPopupAndEndsTheGameOnce()
	{
		Open(1);
		// The first drain lands between 11.6 and 11.8 seconds into play and takes off five points
		// (100 to 95).
		Do("GUIManager Goat1", "wait 11.6");
		Assert.Equal(100, Scores.currentHealth);
		Do("wait 0.2");
		Assert.Equal(95, Scores.currentHealth);
		// Of these three health values, the low health popup is active only at 29; it stays hidden
		// at 30 and at 5.
		foreach (int health in new[] { 30, 5, 29 })
		{
			Scores.currentHealth = health;
			Frames(1);
			Assert.Equal(health == 29, Active("energybabypop"));
		}
		Animator butcher = QasyeAttack.Instance.Qasye;
		// The animator integer is set to a nonzero value first so that its reset to zero at game
		// over can be seen.
		butcher.SetInteger("Qasayeanim", 3);
		Scores.currentHealth = 0;
		Frames(2);
		Assert.Equal(GameManager.MainStates.GAMEOVER, State);
		Assert.True(Active("gameOverObj") && !Active("gameHUDObj") && !Active("energybabypop"));
		Assert.True(SoundManager.Instance.s1[5].mute);
		Assert.Equal(0, butcher.GetInteger("Qasayeanim"));
		// It is set again so the test can show the game over runs only once: twelve more seconds
		// and an Escape leave it at 3, the state still GAMEOVER, and health at 0.
		butcher.SetInteger("Qasayeanim", 3);
		Do("key Escape", "wait 12");
		Assert.Equal(3, butcher.GetInteger("Qasayeanim"));
		Assert.Equal(GameManager.MainStates.GAMEOVER, State);
		Assert.Equal(0, Scores.currentHealth);
	}

	[Fact]
	public void PauseAndResumeByButtonOrEscape()
	{
		Open(1);
		Do("GUIManager Goat1");
		foreach ((string pause, string resume) in new[] { ("key Escape", "key Escape"), ("GUIManager OnPause", "GUIManager OnResume") })
		{
			Printed();
			Do(pause);
			Assert.Equal(GameManager.MainStates.PAUSE, State);
			Assert.True(Active("pauseObj") && !Active("gameHUDObj"));
			Assert.True(SoundManager.Instance.s1[5].mute);
			Assert.False(Player.Instance.enabled);
			// Eleven frames into the pause, both the smart banner and the video ad have been
			// printed.
			Frames(11);
			string printed = Printed();
			Assert.Contains("ad: smart banner", printed);
			Assert.Contains("ad: video ad unity-0001 shown", printed);
			Do(resume);
			Assert.Equal(GameManager.MainStates.GAME, State);
			Assert.True(Active("gameHUDObj") && !Active("pauseObj"));
			Assert.False(SoundManager.Instance.s1[5].mute);
			Assert.True(Player.Instance.enabled);
			Assert.Contains("ad: banner hidden", Printed());
		}
	}

	[Fact]
	public void RestartGoesStraightIntoPlayOnlyOnce()
	{
		Open(1);
		Do("GUIManager Goat1");
		StaticClass.score = 9;
		int loads = Engine.Loads;
		// Restart reloads the village exactly once and goes straight into play with the score
		// reset to zero. The NO that follows shows this skip applies to that one load only, since
		// that reload lands on the menu.
		Do("GUIManager OnRestart");
		Assert.Equal(loads + 1, Engine.Loads);
		Assert.Equal(GameManager.MainStates.GAME, State);
		Assert.Equal(0, StaticClass.score);
		Assert.True(Active("gameHUDObj") && Get<SmoothFollow>("camera").enabled);
		Do("GUIManager NO");
		Assert.Equal(GameManager.MainStates.MENU, State);
	}

	[Fact]
	public void BackToTheMenuKeepsTheBestAndAddsRunsToTheTotal()
	{
		Open(1);
		// Each row is (run, best, total). The best is the largest run so far and the total is
		// their sum. For the third row: max(50, 10) = 50, and 80 + 10 = 90.
		foreach ((int run, int best, int total) in new[] { (30, 30, 30), (50, 50, 80), (10, 50, 90) })
		{
			Do("GUIManager Goat1");
			StaticClass.score = run;
			Do("GUIManager Menue");
			Assert.Equal(GameManager.MainStates.MENU, State);
			Assert.True(Active("mainMenuObj") && !Active("gameHUDObj"));
			Assert.Equal((best, total), (Scores.score, Scores.totalscore));
			Assert.Equal(best.ToString(), Scores.Bestscore.text);
		}
	}

	[Fact]
	public void EscapeAsksBeforeQuittingAndNoReloadsTheVillage()
	{
		Open(1);
		// Escape toggles between MENU and QUIT. From QUIT, NO reloads the village once without
		// quitting; then yes sets Engine.Quit.
		Do("key Escape");
		Assert.Equal(GameManager.MainStates.QUIT, State);
		Assert.True(Active("quitObj") && !Active("mainMenuObj"));
		Do("key Escape");
		Assert.Equal(GameManager.MainStates.MENU, State);
		Assert.True(Active("mainMenuObj") && !Active("quitObj"));
		int loads = Engine.Loads;
		Do("key Escape", "GUIManager NO");
		Assert.Equal(loads + 1, Engine.Loads);
		Assert.Equal(GameManager.MainStates.MENU, State);
		Assert.False(Engine.Quit);
		Do("GUIManager yes");
		Assert.True(Engine.Quit);
	}

	[Fact]
	public void HowToPlayOpensAndReturnsByButtonOrEscape()
	{
		Open(1);
		foreach (string back in new[] { "GUIManager Howtoplaybtn", "key Escape" })
		{
			Do("GUIManager OnHowToPlay");
			Assert.Equal(GameManager.MainStates.HOWTOPLAY, State);
			Assert.True(Active("howToPlayObj") && !Active("mainMenuObj"));
			Do(back);
			Assert.Equal(GameManager.MainStates.MENU, State);
			Assert.True(Active("mainMenuObj") && !Active("howToPlayObj"));
		}
	}

	[Fact]
	public void ShareAndStoreLinks()
	{
		Open(1);
		Printed();
		// Share prints a title with a store link, and the more-apps button and each of the four
		// promotion buttons print a store link to open.
		Do("GUIManager OnShare", "GUIManager OnMoreApps", "GUIManager nuclearBomb", "GUIManager helifighter", "GUIManager deadzombies", "GUIManager football");
		string printed = Printed();
		Assert.Contains("share: Bhans Ki Dum : Angry Simulator https://play.google.com/store/apps/details?id=com.dalvemex.bhans.ki.dum.angrysimulator", printed);
		Assert.Contains("open url: https://play.google.com/store/search?q=GARNOLIO&c=apps", printed);
		foreach (string id in new[] { "nuclear.bomb.truck.transporter", "heli.fighter.combat.gunship", "dead.arena.zombies.underworlds", "kick.footballer.shootout.penalty" })
		{
			Assert.Contains("open url: https://play.google.com/store/apps/details?id=com.dalvemex." + id, printed);
		}
	}
}

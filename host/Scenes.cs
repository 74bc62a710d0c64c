/*
 * Builds each scene by creating GameObjects with Make, which registers them in Engine.Objects, and
 * adding the game's scripts with the values an inspector would set. Splash holds only the ad
 * initializer, whose private fields are set by reflection. Village wires up the managers, the
 * player with five goats, a camera with ten follow scripts, the GUI children, and the world
 * objects that host commands name. Each AddComponent runs Awake at once, so singletons are set
 * while the scene is still being built, and Start waits for the first Engine.Frame.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the two scenes from the real classes, with the inspector values that a scene file
/// would give them. There are no scene files: this is the engine's part.
/// </summary>
public static class Scenes
{
	public static void Splash()
	{
		AdInitialization ads = Make("AdInitialization").AddComponent<AdInitialization>();
		foreach ((string field, object value) in new (string, object)[] { ("BannerId", "banner-0001"), ("InterstitialId", "interstitial-0001"), ("unityid", "unity-0001"), ("loadingtime", 6f) })
		{
			// Fields are found by exact private name; if one is missing, GetField gives null and
			// SetValue throws.
			typeof(AdInitialization).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ads, value);
		}
	}

	public static void Village()
	{
		Make("GameManager").AddComponent<GameManager>();
		ScoreManager scores = Make("ScoreManager").AddComponent<ScoreManager>();
		// ScoreManager.Start writes Bestscore.text, so this Text must exist before the first
		// frame.
		scores.Bestscore = Make("Bestscore", scores.gameObject).AddComponent<Text>();
		scores.Bestscore1 = Make("Bestscore1", scores.gameObject).AddComponent<Text>();
		SoundManager sounds = Make("SoundManager").AddComponent<SoundManager>();
		// The order fixes the indexes SoundManager uses: 1 for eat, 3 for hit and 4 for hit2.
		sounds.s1 = new[] { "play", "eat", "click", "hit", "hit2", "music" }.Select(n => Make(n, sounds.gameObject).AddComponent<AudioSource>()).ToArray();

		GameObject player = Make("player", tag: "player");
		GameObject[] goats = Enumerable.Range(1, 5).Select(i => Make("goat" + i, player)).ToArray();
		// The Animator is added after Player, so Player.Awake runs while anim is still null.
		player.AddComponent<Player>().anim = player.AddComponent<Animator>();
		// Starts at 1, so goat1 is the only active goat at the start.
		for (int i = 1; i < goats.Length; i++)
		{
			goats[i].SetActive(false);
		}
		GameObject qasye = Make("Qasye", at: new Vector3(3f, 0f, -3f));
		qasye.AddComponent<QasyeAttack>().Qasye = qasye.AddComponent<Animator>();

		// (0, 5, -10) is where a SmoothFollow with its default 10 back and 5 up would put a camera
		// behind a target at the origin facing +z.
		GameObject camera = Make("camera", at: new Vector3(0f, 5f, -10f), tag: "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<Animation>();
		camera.AddComponent<CameraCulling>();
		// SmoothFollow first, so that GetComponent<SmoothFollow> finds it before its variants.
		Type[] follows = { typeof(SmoothFollow), typeof(SmoothFollowa), typeof(SmoothFollowb), typeof(SmoothFollowc), typeof(SmoothFollowd),
			typeof(SmoothFollow1), typeof(SmoothFollowa1), typeof(SmoothFollowb1), typeof(SmoothFollowc1), typeof(SmoothFollowd1) };
		// follows[i] targets goats[i % 5]. The first five, SmoothFollow and then a to d, take
		// goat1 to goat5 at the default 10 back and 5 up. The 1 variants take the same goats at 4
		// back and 1.5 up. All of them start disabled, so none moves the camera until a script
		// enables it.
		for (int i = 0; i < follows.Length; i++)
		{
			SmoothFollow follow = (SmoothFollow)camera.AddComponent(follows[i]);
			follow.target = goats[i % 5].transform;
			follow.enabled = false;
			if (i >= 5)
			{
				follow.distance = 4f;
				follow.height = 1.5f;
			}
		}

		Make("alladscallings").AddComponent<AllAdsCallings>().loadingtex = new Texture2D { name = "loading" };
		// Before GUIManager, so that a restart's OnPlay hides the icon after CrossMarket showed it.
		CrossMarket cross = Make("CrossMarket").AddComponent<CrossMarket>();
		cross.tex = Enumerable.Range(1, 3).Select(i => new Texture2D { name = "icon" + i }).ToArray();
		cross.links = Enumerable.Range(1, 3).Select(i => "https://example.com/app" + i).ToArray();
		cross.backgroundTex = new Texture2D { name = "strip" };
		cross.crossMarketStyle = new GUIStyle();

		GUIManager gui = Make("GUIManager").AddComponent<GUIManager>();
		string[] shown = { "mainMenuObj", "Play1", "left", "right" };
		// Each public GameObject field declared on GUIManager itself gets a child of the same
		// name. It is active only if listed in shown, and those are the names Status prints after
		// on:.
		foreach (FieldInfo field in typeof(GUIManager).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(f => f.FieldType == typeof(GameObject)))
		{
			GameObject child = Make(field.Name, gui.gameObject);
			child.SetActive(shown.Contains(field.Name));
			field.SetValue(gui, child);
		}
		// Five more GUIManager children, which Status lists too; button 0 starts hidden.
		gui.GoatUnlockButtons = Enumerable.Range(0, 5).Select(i => Make("GoatUnlockButtons" + i, gui.gameObject)).ToArray();
		gui.GoatUnlockButtons[0].SetActive(false);
		gui.GoatNumUnlock = new int[5];
		gui.Goatselection = goats;

		// A prefab: an asset outside the scene, which Instantiate copies into it.
		GameObject spiral = Make("spiral");
		// Outside Engine.Objects, the prefab gets no frames and matches no Find or tag search, yet
		// Instantiate can still copy it with its tag and children.
		Engine.Objects.Remove(spiral);
		GameObject food = Make("food", at: new Vector3(5f, 0f, 5f));
		food.AddComponent<BoxCollider>();
		Make("grass", food);
		Make("bowl", food);
		food.AddComponent<Eatables>().Spral = spiral;
		Make("corn", at: new Vector3(8f, 0f, 5f)).AddComponent<Corneatables>().Spral = spiral;
		Make("audience", at: new Vector3(-5f, 0f, 5f)).AddComponent<Audiance>();
		GameObject villager = Make("villager", at: new Vector3(0f, 1f, 20f));
		villager.AddComponent<CharacterController>();
		villager.AddComponent<CharacterMove>().chara = villager.AddComponent<Animator>();
		GameObject car = Make("car", at: new Vector3(20f, 0f, 0f));
		AiCharacterMovement mover = car.AddComponent<AiCharacterMovement>();
		mover.speedAiCar = 10;
		mover.AiCarRotationSpeed = 2;
		Make("sensorL", car).AddComponent<AICharacterturn>();
		Make("sensorR", car).AddComponent<AICharacterturn>().right = true;
		GameObject wolf = Make("wolf", at: new Vector3(-10f, 0f, -10f));
		wolf.AddComponent<Animator>();
		EnemyAI enemy = wolf.AddComponent<EnemyAI>();
		enemy.speed = 2f;
		enemy.points = new[] { Make("wolfpoint1", at: new Vector3(-10f, 0f, 0f)), Make("wolfpoint2", at: new Vector3(0f, 0f, 0f)) };
		GameObject zone = Make("forcezone", at: new Vector3(0f, 0f, -20f));
		zone.AddComponent<BoxCollider>();
		zone.AddComponent<Forceplayer>();
		GameObject bird = Make("bird", at: new Vector3(0f, 10f, 0f));
		bird.AddComponent<Animator>();
		bird.AddComponent<AnimationController>().cam = camera;
		foreach ((string name, string tag) in new[] { ("tree", "tree"), ("pumpkin", "pumpkin"), ("turnzone", "TurnCollider"), ("box", "f1") })
		{
			Make(name, tag: tag).AddComponent<BoxCollider>();
		}
	}

	static GameObject Make(string name, GameObject parent = null, Vector3 at = default, string tag = "Untagged")
	{
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.position = at;
		// A root gets a null parent. Setting parent adds the child to the parent's list, which
		// childCount, Status, BroadcastMessage and Instantiate walk.
		o.transform.parent = parent?.transform;
		return o;
	}
}

/*
 * Checks the village's world objects: the promotion strip, delayed ad calls, food, corn, audience,
 * villagers, car, wolf, force zone, bird and camera follows. Each test opens the village fresh and
 * drives contacts with touch, stay and leave. Time passes through wait or Frames. Checks are made
 * on transforms, animator integers, drawn names and printed lines.
 */
using System.Linq;
using AssemblyCSharp;
using UnityEngine;
using Xunit;
using static Game;

public class WorldTests
{
	[Fact]
	public void CrossPromotionIconRotatesOnClickAndOnEachStartAndHidesInPlay()
	{
		Open(1);
		Frames(1);
		Assert.Equal(new[] { "strip", "icon1" }, Engine.Drawn);
		Printed();
		// A click away from the icon opens nothing. A click on it opens a link and, a tenth of a
		// second later, the next icon is drawn. Each reload through NO also moves the strip on one
		// icon.
		Do("click 500 300");
		Assert.DoesNotContain("open url", Printed());
		Do("click 50 50", "wait 0.1");
		Assert.Contains("open url: https://example.com/app1", Printed());
		Assert.Contains("icon2", Engine.Drawn);
		Do("GUIManager NO");
		Assert.Contains("icon3", Engine.Drawn);
		Do("GUIManager Goat1");
		Assert.Empty(Engine.Drawn);
	}

	[Fact]
	public void DelayedAdCallsWaitElevenFramesAndHidingIsAtOnce()
	{
		Open(1);
		// Twenty frames first let the menu's own delayed banner call finish, so its line is
		// cleared before the test's calls.
		Frames(20);
		Printed();
		Do("alladscallings hideadss");
		Assert.Contains("ad: banner hidden", Printed());
		Do("alladscallings unityadss");
		// After the video call, nine frames are not enough; the next frame prints the ad.
		Frames(9);
		Assert.DoesNotContain("video ad", Printed());
		Frames(1);
		Assert.Contains("ad: video ad unity-0001 shown", Printed());
	}

	[Fact]
	public void FoodFeedsOnceUntilItComesBackAMinuteLater()
	{
		Open(1);
		Do("GUIManager Goat1");
		Scores.currentHealth = 50;
		Printed();
		// One touch adds ten health (50 to 60) and disables the food's collider. A repeated touch
		// then has no effect.
		Do("touch food player");
		Assert.Contains("sound: eat", Printed());
		Assert.True(Active("popuphealth") && Active("spiral(Clone)") && !Active("grass") && !Active("bowl"));
		Assert.False(Get<BoxCollider>("food").enabled);
		Assert.Equal(60, Scores.currentHealth);
		Do("touch food player", "wait 1");
		Assert.Equal(60, Scores.currentHealth);
		Assert.Null(Object("spiral(Clone)"));
		// The food stays hidden until a full minute after eating (1 + 58.9 + 0.1 seconds).
		Do("wait 58.9");
		Assert.False(Active("grass"));
		Do("wait 0.1");
		Assert.True(Active("grass") && Active("bowl") && Get<BoxCollider>("food").enabled);
		Scores.currentHealth = 50;
		Do("touch food player");
		Assert.Equal(60, Scores.currentHealth);
		// With health already at 100, eating adds nothing, so health stays at 100.
		Do("wait 61");
		Scores.currentHealth = 100;
		Do("touch food player");
		Assert.Equal(100, Scores.currentHealth);
	}

	[Fact]
	public void CornIsPushedOnEveryTouchFeedsOnceAndGoesTwentySecondsAfterAnotherContact()
	{
		Open(1);
		Do("GUIManager Goat1");
		Scores.currentHealth = 50;
		Printed();
		Do("touch corn player");
		Assert.Contains("sound: eat", Printed());
		Assert.True(Active("popuphealth") && Active("spiral(Clone)"));
		// Every player touch adds ten units of force along x, so two touches give 20, but only the
		// first touch feeds.
		Near(new Vector3(10f, 0f, 0f), Object("corn").rigidbody.force);
		Assert.Equal(60, Scores.currentHealth);
		Do("wait 1", "touch corn player");
		Near(new Vector3(20f, 0f, 0f), Object("corn").rigidbody.force);
		Assert.Null(Object("spiral(Clone)"));
		Assert.Equal(60, Scores.currentHealth);
		Do("touch corn tree");
		Assert.False(Active("popuphealth"));
		// The corn is still present 19.9 seconds after the later contacts and gone at 20 seconds.
		Do("wait 19.9");
		Assert.NotNull(Object("corn"));
		Do("wait 0.1");
		Assert.Null(Object("corn"));
	}

	[Fact]
	public void RammingTheAudienceScoresFiveAndPlaysBothHits()
	{
		Open(1);
		Do("GUIManager Goat1");
		Printed();
		Do("touch audience player");
		Assert.Equal(2, Player.Instance.anim.GetInteger("goatAnim"));
		Assert.Equal(5, StaticClass.score);
		// The output is split into lines so that the check for hit needs a whole line and is not
		// met by the line for hit2.
		string[] printed = Printed().Split('\n');
		Assert.Contains("sound: hit", printed);
		Assert.Contains("sound: hit2", printed);
		Assert.True(Active("PopUp"));
		Do("touch audience tree");
		Assert.False(Active("PopUp"));
		Assert.Equal(5, StaticClass.score);
	}

	[Fact]
	public void VillagersWalkInPlayFallToTheGroundAndTurnOrSlowOnContact()
	{
		Open(1);
		Transform villager = Object("villager").transform;
		Frames(30);
		// Before play the villager has not moved from its start.
		Near(new Vector3(0f, 1f, 20f), villager.position);
		Do("GUIManager Goat1");
		Frames(59);
		// After about a second of play it has dropped to the ground and moved ten units along z.
		Assert.Equal(0f, villager.position.y);
		Assert.Equal(20f + 10f, villager.position.z, 1);
		// The tree and pumpkin contacts together leave the villager at a heading of 4 degrees.
		Do("touch villager tree", "touch villager pumpkin");
		Assert.Equal(4f, villager.localEulerAngles.y, 3);
		Do("touch villager player");
		Assert.Equal(1, Get<Animator>("villager").GetInteger("chara"));
		float z = villager.position.z;
		Frames(60);
		// After the player contact, a second of walking covers 5 × cos 4° ≈ 4.99 along z.
		Assert.Equal(5f * (float)System.Math.Cos(4 * System.Math.PI / 180), villager.position.z - z, 1);
	}

	[Fact]
	public void AiMoversTurnWhileTheFirstSensorStaysInAZone()
	{
		Open(1);
		Transform car = Object("car").transform;
		Frames(59);
		Near(new Vector3(20f, 0f, 10f), car.position);
		Do("stay sensorR turnzone", "stay sensorL turnzone");
		// Once sensorR has set turnRight to -1 from the turn zone, neither sensorL nor its tree
		// contact changes it.
		Assert.Equal(-1, Get<AiCharacterMovement>("car").turnRight);
		Do("stay sensorL tree", "leave sensorL tree");
		Assert.Equal(-1, Get<AiCharacterMovement>("car").turnRight);
		Frames(60);
		// Sixty frames of turning give a yaw of -20 × 64 / 60 ≈ -21.3 degrees. Once sensorR leaves
		// the zone, the yaw holds still.
		Assert.Equal(-20f * 64 / 60, car.localEulerAngles.y, 1);
		Assert.Equal(0f, car.position.y, 3);
		Do("leave sensorR turnzone");
		float angle = car.localEulerAngles.y;
		Frames(30);
		Assert.Equal(angle, car.localEulerAngles.y);
	}

	[Fact]
	public void WolfIdlesThenPatrolsItsPointsInALoopAndFacesThePlayerOnFire()
	{
		Open(1);
		Transform wolf = Object("wolf").transform;
		Animator anim = Get<Animator>("wolf");
		Get<EnemyAI>("wolf").speed = 10f;
		// Before play the wolf stays at its start. In play it idles for about 190 frames, then
		// walks and faces 270 degrees, and after 40 more frames it is idle and stationary.
		Frames(240);
		Near(new Vector3(-10f, 0f, -10f), wolf.position);
		Do("GUIManager Goat1");
		Frames(170);
		Assert.Equal(0, anim.GetInteger("animState"));
		Frames(20);
		Assert.Equal(1, anim.GetInteger("animState"));
		Frames(140);
		Assert.Equal(270f, wolf.localEulerAngles.y, 0);
		Assert.InRange(wolf.position.x, -9f, -1f);
		Frames(40);
		Assert.Equal(0, anim.GetInteger("animState"));
		Vector3 stopped = wolf.position;
		Frames(60);
		Assert.Equal(stopped, wolf.position);
		Do("wolf Fire");
		Assert.Equal(2, anim.GetInteger("animState"));
		// Moving the wolf back to its start corner makes the next frame's facing after Fire a
		// known 45 degrees.
		wolf.position = new Vector3(-10f, 0f, -10f);
		Frames(1);
		Assert.Equal(45f, wolf.localEulerAngles.y, 1);
		foreach ((string call, int state) in new[] { ("Fall", 3), ("Idle", 0), ("Walk", 1) })
		{
			Do("wolf " + call);
			Assert.Equal(state, anim.GetInteger("animState"));
		}
	}

	[Fact]
	public void ForceZoneGetsARigidbodyOnlyFromAnF1Object()
	{
		Open(1);
		Do("stay forcezone tree");
		Assert.Null(Object("forcezone").rigidbody);
		Do("stay forcezone box");
		Assert.NotNull(Object("forcezone").rigidbody);
	}

	[Fact]
	public void BirdAnimationFliesGlidesAndTakesOffWithTheCamera()
	{
		Open(1);
		Animator anim = Get<Animator>("bird");
		// Each pair is (call, expected state). CheckAnim 1 after Glide gives 2, 0 leaves 2, and -1
		// gives 3. After FlyStart, CheckAnim 1 keeps 1, and Fly then gives 2.
		foreach ((string call, int state) in new[] { ("Reset", 2), ("Glide", 3), ("CheckAnim 1", 2), ("CheckAnim 0", 2), ("CheckAnim -1", 3), ("CheckAnim -1", 3), ("FlyStart", 1), ("CheckAnim 1", 1), ("Fly", 2) })
		{
			Do("bird " + call);
			Assert.Equal(state, anim.GetInteger("animState"));
		}
		Assert.True(Get<SmoothFollow>("camera").enabled);
	}

	[Fact]
	public void CameraCullsLayerEightAtFiftyUnits()
	{
		Open(1);
		float[] distances = Get<Camera>("camera").layerCullDistances;
		Assert.Equal(50f, distances[8]);
		// Layer 8 is culled at 50 units. Each of the other 31 entries is zero.
		Assert.Equal(31, distances.Count(d => d == 0f));
	}

	[Fact]
	public void AnEnabledFollowKeepsTheCameraBehindAndAboveItsGoat()
	{
		Open(1);
		Transform camera = Object("camera").transform;
		Transform goat = Object("goat2").transform;
		goat.position = new Vector3(3f, 0f, 7f);
		goat.localEulerAngles = new Vector3(0f, 90f, 0f);
		Frames(1);
		// While its follow is disabled the camera stays put. Once enabled, it sits ten units
		// behind goat2 along the goat's facing (+x at yaw 90) and five units up: (3 - 10, 0 + 5,
		// 7) = (-7, 5, 7). Its pitch is atan(5 / 10) ≈ 26.57 degrees.
		Near(new Vector3(0f, 5f, -10f), camera.position);
		Get<SmoothFollowa>("camera").enabled = true;
		Frames(1);
		Near(new Vector3(-7f, 5f, 7f), camera.position);
		Near(new Vector3(26.57f, 90f, 0f), camera.localEulerAngles);
		// After the follow is disabled again, moving the goat leaves the camera where it was.
		Get<SmoothFollowa>("camera").enabled = false;
		goat.position = new Vector3(0f, 0f, 0f);
		Frames(1);
		Near(new Vector3(-7f, 5f, 7f), camera.position);
	}
}

/*
 * Checks the rules beneath the jobs: the level id mapping, progress seeding and unlocking, win and
 * crash precedence, corner clearing, the clock, the brakes, hinge limits, paint choice, anchor
 * signs and stick clamping. Each test builds a scene or calls the mapping directly and asserts the
 * resulting state.
 */
using UnityEngine;
using Xunit;
using static Game;

/// <summary>
/// The rules, branches and error paths that the jobs rest on.
/// </summary>
public class RuleTests
{
	[Fact]
	public void LevelIdsRunTwoAboveTheLevelAndOtherIdsAreNoLevel()
	{
		// Ids run two above the level: ONE is 3 and TWENTY is 22. Ids 2 and 23 give the default
		// LEVEL, and the level after TWENTY maps to id 0.
		Assert.Equal((3, 22), (PlayerData.getCurrentLevel(LEVEL.ONE), PlayerData.getCurrentLevel(LEVEL.TWENTY)));
		Assert.Equal((LEVEL.ONE, LEVEL.TWENTY), (PlayerData.getLevelMode(3), PlayerData.getLevelMode(22)));
		Assert.Equal((default(LEVEL), default(LEVEL)), (PlayerData.getLevelMode(2), PlayerData.getLevelMode(23)));
		Assert.Equal(LEVEL.TWENTY, PlayerData.getCurrentNextLevel(LEVEL.NINETEEN));
		Assert.Equal(0, PlayerData.getCurrentLevel(PlayerData.getCurrentNextLevel(LEVEL.TWENTY)));
	}

	[Fact]
	public void LevelMenuSeedsLevelOneOpensUpToTheLastAndGoesBackThroughTheLoader()
	{
		Load(2);
		var menu = Get<LevelSelection>("LevelSelection");
		// With nothing given, the menu stores Level 3, which opens level one only.
		Assert.Equal(3, PlayerPrefs.GetInt("Level"));
		Assert.NotSame(menu._level2, menu.Level2.texture);
		Load(2, ("Level", 22));
		menu = Get<LevelSelection>("LevelSelection");
		Assert.Same(menu._level20, menu.Level20.texture);
		Do("click Back_Bttn", 0.52f);
		// Back goes through the loader with level_int 1, the truck choice scene.
		Assert.Equal((Perloader.perloader_int, 1), (Application.loadedLevel, Perloader.level_int));
	}

	[Fact]
	public void AWinBeatsACrashInTheSameFrameAndOnlyTheStoredLevelMovesProgress()
	{
		Load(3, ("Level", 6));
		Do("hit Player_truck Wall", 0);
		Truck_parked._lefttop = Truck_parked._righttop = Truck_parked._leftbottom = Truck_parked._rightbottom = true;
		Engine.Frame();
		// When the crash and all four corners land in one frame, the win is shown. With Level 6
		// stored, winning scene 3 leaves 6 unchanged.
		Assert.Equal((true, false), (Find("winscreen").active, Find("losescreen").active));
		Assert.Equal(6, PlayerPrefs.GetInt("Level"));
	}

	[Fact]
	public void AnotherObjectEnteringACornerClearsIt()
	{
		Load(3);
		// The Wall entering Top_L clears that corner, so the last entry does not complete the set.
		foreach (var corner in new[] { "Top_L Player_truck", "Top_R Player_truck", "Bottom_L Truck_back", "Top_L Wall", "Bottom_R Truck_back" })
			Do("enter " + corner);
		Assert.False(Find("winscreen").active);
	}

	[Fact]
	public void ABackCrashLosesAndTheReplayStartsClear()
	{
		Load(3);
		Do("hit Truck_back Wall");
		// A crash by the truck's back also loses and applies the handbrake. Replaying hides the
		// lose popup again.
		Do("hit Truck_back Top_L");
		Assert.True(Find("losescreen").active);
		Assert.True(Truck_parked._handbrake);
		Do("click LosePlayagain");
		Assert.False(Find("losescreen").active);
	}

	[Fact]
	public void TwoMinutesIsTimeUpAndShowsTheTimeUpScreen()
	{
		Load(3);
		Get<Game_Timer>("Game_Timer").minutes = 2;
		Engine.Run(0.04f);
		Assert.True(Game_Timer.timeup);
		// Setting minutes to 2 is enough for time up after one short run, which hides the clock.
		Assert.Equal((true, false), (Find("timeupscreen").active, Find("Game_Timer").active));
		Do("click TimeupLevelselection");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void ClockRollsHundredthsIntoSecondsAndSecondsIntoMinutes()
	{
		Load(3);
		var clock = Get<Game_Timer>("Game_Timer");
		clock.seconds = 58;
		clock.miliseconds = 99;
		Engine.Frame();
		// From 58 seconds and 99 hundredths, one frame rolls into 59 seconds. From 59 seconds and
		// 99 hundredths, the next frame rolls into minute 1, so the text reads "1:0:2".
		Assert.Equal((0, 59), (clock.minutes, clock.seconds));
		clock.miliseconds = 99;
		Engine.Frame();
		Assert.Equal("1:0:2", Get<TextMesh>("Game_Timer").text);
	}

	[Fact]
	public void NoThrottleCoastsOnALightBrakeAndTheBrakeOrJumpLocksTheDrivenWheels()
	{
		Load(3);
		var truck = Get<Truck_contorller>("Player_truck");
		// With no throttle, the driven wheels coast on brake torque 40. The brake or the Jump
		// button sets 100 with no motor torque, and letting go restores the previous state.
		Assert.Equal(40, truck.wheel_RR2_2.brakeTorque);
		Do("spin 100");
		Do("hold brake");
		Assert.Equal((100f, 0f), (truck.wheel_RR2_2.brakeTorque, truck.wheel_RR2_2.motorTorque));
		Assert.Same(truck.brakelightmaterial, truck.backLight.renderer.material);
		Do("spin 0");
		Assert.Same(truck.idlelightmaterial, truck.backLight.renderer.material);
		Do("release brake");
		Assert.Equal(40, truck.wheel_RR2_2.brakeTorque);
		Do("hold Acc");
		Do("press Jump");
		Assert.Equal((100f, 0f), (truck.wheel_RL1.brakeTorque, truck.wheel_RL1.motorTorque));
		Do("lift Jump");
		Assert.Equal((0f, 40f), (truck.wheel_RL1.brakeTorque, truck.wheel_RL1.motorTorque));
	}

	[Fact]
	public void ReversingClosesTheHingeStraightSnapsItSteeringOneWayAndOpensItTheOther()
	{
		Load(3);
		var truck = Get<Truck_contorller>("Player_truck");
		Do("hold gear");
		Do("release gear");
		Do("hold Acc", 7);
		// Seven seconds of reversing close the hinge to 0 and 0. Steering 30 one way opens it to
		// ±20 with maxtorque 60, and 30 the other way opens it to ±30.
		Assert.Equal((0f, 0f), (truck.hingeJoint.limits.min, truck.hingeJoint.limits.max));
		Do("hold Knob");
		Do("drag Knob 0 30");
		Assert.Equal((-20f, 20f), (truck.hingeJoint.limits.min, truck.hingeJoint.limits.max));
		Assert.Equal(60, truck.maxtorque);
		Do("drag Knob 0 -60");
		Assert.Equal((-30f, 30f), (truck.hingeJoint.limits.min, truck.hingeJoint.limits.max));
	}

	[Fact]
	public void TheSecondTruckTakesTheFirstPaintWithoutItsBackBox()
	{
		Slider.car_apply_texture = 2;
		Load(3);
		var truck = Get<Truck_contorller>("Player_truck");
		// Truck 2 uses the first paint and hides its back box.
		Assert.Same(truck.truck_material1, truck.truck_FrontBack.renderer.material);
		Assert.False(truck.truck_BackBox.active);
	}

	[Fact]
	public void GUIRelativeNegatesRightAndBottomOffsets()
	{
		// Right and bottom offsets are negated: 0.25 × 1280 = 320 becomes -320, and 0.25 × 600 =
		// 150 becomes -150.
		Assert.Equal((320f, -320f), (GUIRelative.xPercentFrom(MUIxAnchor.Left, 1280, 0.25f), GUIRelative.xPercentFrom(MUIxAnchor.Right, 1280, 0.25f)));
		Assert.Equal((150f, -150f), (GUIRelative.yPercentFrom(MUIyAnchor.Top, 600, 0.25f), GUIRelative.yPercentFrom(MUIyAnchor.Bottom, 600, 0.25f)));
	}

	[Fact]
	public void StickTakesOnlyATouchOnTheKnobClampsItAndRestsWhenLifted()
	{
		Load(3);
		var knob = Get<GUITexture>("Knob");
		Do("hold brake");
		Do("drag brake 0 50");
		// A drag that began on brake leaves the knob at rest at y 100.
		Assert.Equal(100, knob.pixelInset.y);
		Do("hold Knob");
		Do("drag Knob -200 200");
		// The drag is clamped to the 60-pixel boundary: (140 - 60, 100 + 60) gives (80, 160), and
		// the Joystick sits at (-1, 1, 0).
		Assert.Equal((80f, 160f), (knob.pixelInset.x, knob.pixelInset.y));
		Assert.Equal(new Vector3(-1, 1, 0), Find("Joystick").transform.position);
		Do("release Knob");
		// Lifting the finger returns the knob to (140, 100) and sets the speed to 0.
		Assert.Equal((140f, 100f), (knob.pixelInset.x, knob.pixelInset.y));
		Assert.Equal(0, Joystick_speed.speedJoystick);
	}
}

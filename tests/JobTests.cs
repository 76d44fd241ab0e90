/*
 * Checks each job of the game on scenes built by Scenes, driving them with Player's command
 * strings and engine time. The asserts read loaded scene ids, stored prefs, static fields,
 * textures and object activity. Some tests set static fields such as Slider.car_apply_texture or
 * Perloader.level_int before the scene loads, so the scene's scripts read them when they start.
 */
using UnityEngine;
using Xunit;
using static Game;

/// <summary>
/// One test for each of the game's jobs, each through the example's scenes and the player's commands.
/// </summary>
public class JobTests
{
	[Fact]
	public void TitleClickLoadsTruckChoiceAfterHalfASecond()
	{
		Load(0);
		// The scene is still 0 at the first check and becomes 1 only after 0.04 more of engine
		// time, so the switch falls between 0.48 and 0.52 seconds.
		Do("click Splash_screen", 0.48f);
		Assert.Equal(0, Application.loadedLevel);
		Engine.Run(0.04f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void TruckArrowsStepStoreSlideAndGreyAtTheEnds()
	{
		Load(1);
		var slider = Get<Slider>("MainCamera");
		Do("click forward");
		// One forward step gives mode TWO and stores truck 2. The camera slides toward slot 2 at x
		// 10.
		Assert.Equal((SLIDER_MODE.TWO, 2, 2), (slider.mode, PlayerPrefs.GetInt("Truck"), Slider.car_apply_texture));
		Assert.InRange(slider.transform.position.x, 9.9f, 10);
		for (int i = 0; i < 3; i++)
			Do("click forward");
		// Two steps reach FOUR; the third click at the end leaves it there and greys the forward
		// arrow.
		Assert.Equal(SLIDER_MODE.FOUR, slider.mode);
		Assert.Same(slider.right_grey_texture, Get<GUITexture>("forward").texture);
		for (int i = 0; i < 4; i++)
			Do("click backward");
		Assert.Equal((SLIDER_MODE.ONE, 1), (slider.mode, PlayerPrefs.GetInt("Truck")));
		Assert.Same(slider.left_grey_texture, Get<GUITexture>("backward").texture);
		Assert.Same(slider.right_original_texture, Get<GUITexture>("forward").texture);
		// Truck_3 has turned, so its y angle is above zero.
		Assert.True(Find("Truck_3").transform.localEulerAngles.y > 0);
	}

	[Fact]
	public void TruckScreenAcceptLoadsLevelMenuAndBackTheTitle()
	{
		Load(1);
		Do("click accept");
		Assert.Equal(2, Application.loadedLevel);
		Load(1);
		Do("click back");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void LevelMenuUnlocksFromProgressAndLoadsAnOpenLevelThroughTheLoader()
	{
		// With Level 5 given, scene 5 (Level3) is open and scene 6 (Level4) is locked, so clicking
		// Level4 stays on scene 2.
		Load(2, ("Level", 5));
		var menu = Get<LevelSelection>("LevelSelection");
		Assert.Same(menu._level3, menu.Level3.texture);
		Assert.NotSame(menu._level4, menu.Level4.texture);
		Do("click Level4");
		Assert.Equal(2, Application.loadedLevel);
		Do("click Level3", 0.52f);
		Assert.Same(menu._level3_glow, menu.Level3.texture);
		// Level3 glows, the loader opens with level_int 5 and scene 5 follows within 1.5 more
		// seconds.
		Assert.Equal((Perloader.perloader_int, 5), (Application.loadedLevel, Perloader.level_int));
		Engine.Run(1.5f);
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void LoadingScreenAnimatesThenLoadsItsLevelOnTheThirdPass()
	{
		Perloader.level_int = 1;
		Load(Perloader.perloader_int);
		// At 1.1 seconds the loader still shows one of its frames. By 1.2 seconds it has loaded
		// level_int 1.
		Engine.Run(1.1f);
		Assert.Equal(Perloader.perloader_int, Application.loadedLevel);
		Assert.StartsWith("texture", Get<GUITexture>("loading_gui_texture").texture.name);
		Engine.Run(0.1f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void DrivingForwardThenReverseAfterAGearTap()
	{
		Slider.car_apply_texture = 3;
		Load(3);
		var truck = Get<Truck_contorller>("Player_truck");
		Assert.Same(truck.truck_material2, truck.truck_Front.renderer.material);
		Do("hold Acc");
		Do("spin 100");
		// At rpm 100 in forward gear, the throttle gives moveCar 1, a motor torque of 40 and a
		// currentspeed of 19.
		Assert.Equal((1, 40f, 19f), (touchControl.moveCar, truck.wheel_RR1.motorTorque, truck.currentspeed));
		Assert.Same(truck.idlelightmaterial, truck.backLight.renderer.material);
		Assert.NotEqual(0, truck.wheel_RL1_Trans.localEulerAngles.x);
		// Dragging the finger 200 pixels off Acc cuts the throttle to 0 while the finger stays
		// down.
		Do("drag Acc -200 0");
		Assert.Equal((0, 0f), (touchControl.moveCar, truck.wheel_RR1.motorTorque));
		Do("release Acc");
		Do("hold gear");
		Do("release gear");
		Do("hold Acc");
		// After a gear tap, the throttle reverses to -1 and -40 and shows the brake light until
		// the wheels spin backwards.
		Assert.Equal((-1, -40f), (touchControl.moveCar, truck.wheel_RR1.motorTorque));
		Assert.Same(truck.brakelightmaterial, truck.backLight.renderer.material);
		Do("spin -100");
		Assert.Same(truck.reverselightmaterial, truck.backLight_left.renderer.material);
		Assert.InRange(truck.hingeJoint.limits.max, 19, 21);
	}

	[Fact]
	public void DraggingTheStickSteersAndItsBackgroundFitsTheBoundary()
	{
		Load(3);
		Do("hold Knob");
		Do("drag Knob 0 30");
		// Moving 30 of the 60-pixel range gives speed 0.5 and a 17.5-degree steer on both the
		// front-right collider and the front-left wheel mesh.
		Assert.Equal(0.5f, Joystick_speed.speedJoystick);
		Assert.Equal(17.5f, Get<WheelCollider>("wheel_FR").steerAngle);
		Assert.Equal(17.5f, Find("wheel_FL_Trans").transform.localEulerAngles.y);
		// This matches a 200 x 200 square centred on the knob's centre: (140 + 40, 100 + 40) - 100
		// gives (80, 40).
		Assert.Equal(new Rect(80, 40, 200, 200), Get<GUITexture>("JoyStickBg").pixelInset);
	}

	[Fact]
	public void ParkingInAllFourCornersWinsAndUnlocksTheNext()
	{
		Load(3, ("Level", 3));
		Park();
		Assert.True(Find("winscreen").active);
		Assert.False(Find("control").active);
		// Winning scene 3 with Level 3 stored raises it to 4, hides the controls and locks the
		// wheels with brake torque 100.
		Assert.Equal(4, PlayerPrefs.GetInt("Level"));
		Assert.True(Truck_parked._handbrake);
		Assert.Equal(100, Get<WheelCollider>("wheel_RL1").brakeTorque);
	}

	[Fact]
	public void ClockCountsMinutesSecondsAndHundredths()
	{
		Load(3);
		Engine.Run(1.5f);
		// After 1.5 seconds the clock reads 0 minutes and 1 second, followed by the hundredths.
		Assert.StartsWith("0:1:", Get<TextMesh>("Game_Timer").text);
	}

	[Fact]
	public void WinScreenPlaysAgainOrGoesToTheNextLevel()
	{
		Load(3);
		var truck = Find("Player_truck");
		Park();
		Do("click WinPlayagain");
		Assert.Equal(3, Application.loadedLevel);
		// Play again rebuilds the scene, so a new truck object exists and the win popup is hidden.
		Assert.NotSame(truck, Find("Player_truck"));
		Assert.False(Find("winscreen").active);
		Park();
		Do("click NextLevel", 0.52f);
		Assert.Equal((Perloader.perloader_int, 4), (Application.loadedLevel, Perloader.level_int));
		Engine.Run(1.5f);
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void LoseScreenPlaysAgainOrGoesToTheLevelMenu()
	{
		Load(5);
		var truck = Find("Player_truck");
		Do("hit Player_truck Wall");
		Do("hit Player_truck Ground");
		Assert.Equal((true, false), (Find("losescreen").active, Find("control").active));
		Do("click LosePlayagain");
		Assert.Equal(5, Application.loadedLevel);
		Assert.NotSame(truck, Find("Player_truck"));
		Do("hit Player_truck Wall");
		Do("click LoseLevelselection");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void LastWinScreenPlaysAgainFromTheTitle()
	{
		Load(22);
		Park();
		Do("click WinPlayagain");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void MenuButtonInALevelLoadsTheLevelMenu()
	{
		Load(4);
		Do("click levelselection");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void CameraButtonTogglesSceneAndDriverCameras()
	{
		Load(3);
		Assert.Equal((true, false, false), (Find("MainCamera").active, Find("camera_driver").active, Find("camera_driver_back").active));
		Do("click camera_change");
		Assert.Equal((false, true, true), (Find("MainCamera").active, Find("camera_driver").active, Find("camera_driver_back").active));
		Do("click camera_change");
		Assert.Equal((true, false, false), (Find("MainCamera").active, Find("camera_driver").active, Find("camera_driver_back").active));
	}

	[Fact]
	public void ButtonsAreScaledToTheScreenAndAnchoredByPercent()
	{
		Load(3);
		var acc = Get<GUITexture>("Acc").GetScreenRect();
		var menu = Get<GUITexture>("levelselection").GetScreenRect();
		// On the 960-wide screen, Acc sits at 960 - 0.12 × 960 = 844.8 and y 0.05 × 600 = 30. Its
		// 160 x 160 layout size becomes 80 at half the 1920 width.
		Assert.Equal(844.8f, acc.x, 0.01f);
		Assert.Equal((30f, 80f, 80f), (acc.y, acc.width, acc.height));
		// The left-anchored menu sits at 0.02 × 960 = 19.2, and the bottom anchor gives 600 - 0.2
		// × 600 = 480.
		Assert.Equal(19.2f, menu.x, 0.01f);
		Assert.Equal(480, menu.y);
	}

	[Fact]
	public void BordersSitAtTheBottomCornersOfTheScreen()
	{
		Load(3);
		var left = Find("bord_left").transform.position;
		var right = Find("bord_right").transform.position;
		var camera = Camera.mainCamera;
		// The borders sit at the screen's two bottom corners, 8 units from the camera.
		Assert.Equal(camera.ScreenToWorldPoint(new Vector3(0, 0, 8)), left);
		Assert.Equal(camera.ScreenToWorldPoint(new Vector3(960, 0, 8)), right);
		Assert.True(left.x < right.x);
	}

	[Fact]
	public void DriverCameraFollowsAndFacesWithTheTruck()
	{
		Load(3);
		Do("click camera_change");
		Do("move Player_truck 3 0 7 90");
		var driver = Find("camera_driver").transform;
		Assert.Equal(new Vector3(3, 0, 7), driver.position);
		Assert.Equal(90, driver.localEulerAngles.y, 3);
		Do("move Player_truck -2 0 5 45");
		Assert.Equal(new Vector3(-2, 0, 5), driver.position);
		Assert.Equal(45, driver.localEulerAngles.y, 3);
	}

	[Fact]
	public void SoundSwitchSilencesClicksUntilTheMenuStartsAgain()
	{
		Load(2);
		Do("click Sound_Bttn");
		Assert.False(LevelSelection.sound);
		Assert.Equal("Sound_off", Get<GUITexture>("Sound_Bttn").texture.name);
		Load(3);
		var played = Output(() =>
		{
			Do("click camera_change");
			Do("hit Player_truck Wall");
			Do("click LosePlayagain");
			Do("click levelselection");
		});
		// With the sound off, neither clip appears in the output, and going back to the menu turns
		// the sound on again.
		Assert.DoesNotContain("audio_clip", played);
		Assert.DoesNotContain("car_crash_clip", played);
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(LevelSelection.sound);
	}
}

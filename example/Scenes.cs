/*
 * Builds each scene in code when Application loads a level through the builder that Player
 * installs. Build picks the title, the truck choice, the level menu or the loader by id, and
 * builds any other id as a driving level. Button makes a GUITexture with a pixel inset and a blank
 * texture named after it. UIButton adds the UI anchoring script. Script<T> adds a script, runs its
 * setup and then fills every public field still null with a placeholder named after the field.
 * Objects that a script is linked to are therefore made before that script is added.
 */
using System;
using UnityEngine;

/// <summary>
/// What the game's scene files would hold, built in code: 0 title, 1 truck choice, 2 level menu, 3 to 22
/// the twenty levels, 23 the loading screen. Art is blank placeholders named after the field that holds
/// them; on-screen buttons each have their own place on the 960 x 600 screen.
/// </summary>
public static class Scenes
{
	public static void Build(int level)
	{
		Console.WriteLine("scene " + level);
		// The loader is checked after ids 0 to 2. Every id not matched, in range or not, is built
		// as a driving level.
		if (level == 0)
			Title();
		else if (level == 1)
			TruckChoice();
		else if (level == 2)
			LevelMenu();
		else if (level == Perloader.perloader_int)
			Loading();
		else
			Level(level);
	}

	static void Title()
	{
		MainCamera();
		// The splash covers the whole 960 x 600 screen, so its centre is the screen's centre.
		var splash = Button("Splash_screen", 0, 0, 960, 600);
		// Next_Screen 1 is the truck choice scene.
		Script<SplashScreen>(splash.gameObject, s => { s.Splash_screen = splash; s.Next_Screen = 1; });
	}

	static void TruckChoice()
	{
		var slots = new Transform[4];
		var trucks = new Transform[4];
		for (int i = 0; i < 4; i++)
		{
			slots[i] = new GameObject("transform" + (i + 1)).transform;
			// Slots sit at x 0, 10, 20 and 30, all at z 10.
			slots[i].position = new Vector3(10 * i, 0, 10);
			trucks[i] = Script<TruckRotation>(new GameObject("Truck_" + (i + 1)), t => t.rotation_speed = 30).transform;
		}
		var forward = Button("forward", 860, 270, 80, 60);
		var backward = Button("backward", 20, 270, 80, 60);
		Script<Slider>(MainCamera(), s =>
		{
			// Each arrow serves as both the forward or backward button and the right or left
			// texture field, so the grey and original textures are swapped on the clicked button
			// itself.
			s.forward_gui_texture = s.right_texture = forward;
			s.backward_gui_texture = s.left_texture = backward;
			s.transform1 = slots[0]; s.transform2 = slots[1]; s.transform3 = slots[2]; s.transform4 = slots[3];
			s.Truck_1 = trucks[0]; s.Truck_2 = trucks[1]; s.Truck_3 = trucks[2]; s.Truck_4 = trucks[3];
			s.speed = 5;
		});
		var accept = Button("accept", 760, 20, 180, 60);
		var back = Button("back", 20, 20, 180, 60);
		// gamelevel 2 leads to the level menu, and backlevel 0 leads to the title.
		Script<ButtonControl>(new GameObject("ButtonControl"), b => { b.accept = accept; b.back = back; b.gamelevel = 2; b.backlevel = 0; });
	}

	static void LevelMenu()
	{
		MainCamera();
		var back = Button("Back_Bttn", 20, 20, 120, 60);
		var sound = Button("Sound_Bttn", 820, 20, 120, 60);
		Script<LevelSelection>(new GameObject("LevelSelection"), menu =>
		{
			for (int n = 1; n <= 20; n++)
			{
				// The buttons form a grid of five columns 170 apart and four rows 100 apart.
				// Level1 sits at (80, 450), Level5 at (760, 450), Level6 at (80, 350) and Level20
				// at (760, 150). Each Level_n field holds scene id n + 2. The fields are found by
				// name, so LevelSelection must declare Level1 to Level20 and Level_1 to Level_20.
				typeof(LevelSelection).GetField("Level" + n).SetValue(menu, Button("Level" + n, 80 + (n - 1) % 5 * 170, 450 - (n - 1) / 5 * 100, 120, 70));
				typeof(LevelSelection).GetField("Level_" + n).SetValue(menu, n + 2);
			}
			menu.Back_Bttn = back;
			// Back_Screen 1 is the truck choice scene.
			menu.Back_Screen = 1;
			menu.Sound_Bttn = sound;
		});
	}

	static void Loading()
	{
		MainCamera();
		var loading = Button("loading_gui_texture", 380, 250, 200, 100);
		Script<Perloader>(loading.gameObject, p =>
		{
			p.loading_gui_texture = loading;
			// Four frames named texture0 to texture3 are made here, so Script leaves the array
			// alone.
			p.texture = new Texture[4];
			for (int i = 0; i < 4; i++)
				p.texture[i] = new Texture { name = "texture" + i };
			p.playRate = 5;
		});
	}

	static void Level(int level)
	{
		var scene_camera = MainCamera();
		scene_camera.transform.position = new Vector3(0, 5, -10);

		var truck = new GameObject("Player_truck");
		Add<Rigidbody>(truck);
		// The hinge starts limited to -30 to 30 degrees.
		Add<HingeJoint>(truck).limits = new JointLimits { min = -30, max = 30 };
		Add<Collider>(truck);
		// The collider is added inside setup, because the Add<T> in Script has already put the
		// script on the new object.
		Script<Truck_back>(new GameObject("Truck_back"), b => Add<Collider>(b.gameObject));
		// Each corner object carries a script whose class has the same name as the object, taken
		// from the assembly that holds Perloader.
		foreach (var corner in new[] { "Top_L", "Top_R", "Bottom_L", "Bottom_R", "top_left", "top_right", "bottom_left", "bottom_right" })
		{
			var trigger = new GameObject(corner);
			Add<Collider>(trigger);
			trigger.AddComponent(typeof(Perloader).Assembly.GetType(corner));
		}
		var wall = new GameObject("Wall");
		// The wall alone is tagged "Collision"; the ground is not.
		wall.tag = "Collision";
		Add<Collider>(wall);
		Add<Collider>(new GameObject("Ground"));

		var driver = new GameObject("camera_driver");
		Add<Camera>(driver);
		Script<FollowTransform>(driver, f => { f.targetTransform = truck.transform; f.faceForward = true; });
		var driver_back = new GameObject("camera_driver_back");
		Add<Camera>(driver_back);

		// Acc, brake and gear sit 12%, 25% and 38% in from the right edge, each 5% from the top.
		var acc = UIButton("Acc", MUIxAnchor.Right, 0.12f, MUIyAnchor.Top, 0.05f);
		var brake = UIButton("brake", MUIxAnchor.Right, 0.25f, MUIyAnchor.Top, 0.05f);
		var gear = UIButton("gear", MUIxAnchor.Right, 0.38f, MUIyAnchor.Top, 0.05f);
		var camera_button = UIButton("camera_change", MUIxAnchor.Right, 0.12f, MUIyAnchor.Bottom, 0.2f);
		var menu = UIButton("levelselection", MUIxAnchor.Left, 0.02f, MUIyAnchor.Bottom, 0.2f);
		var joystick_area = Button("joystick_area", 0, 0, 300, 260);
		Script<camera_change>(camera_button.gameObject, c =>
		{
			Add<AudioSource>(c.gameObject);
			c.camera_gui = camera_button;
			c.camera_scene = scene_camera;
			c.camera_driver = driver;
			c.camera_driver_back = driver_back;
		});
		var control = Script<touchControl>(new GameObject("control"), t =>
		{
			Add<AudioSource>(t.gameObject);
			t.Acc = acc; t.brake = brake; t.gear = gear; t.camera_change = camera_button; t.levelselection = menu;
			t.joystick_area = joystick_area;
			t.forward = new Texture { name = "forward" };
			t.reverse = new Texture { name = "reverse" };
			// gear starts with the forward texture. Because t.forward and t.reverse are set here,
			// they are not replaced by placeholders.
			gear.texture = t.forward;
		});

		var knob = Button("Knob", 140, 100, 80, 80);
		var joystick = Script<Joystick>(new GameObject("Joystick"), j =>
		{
			j.knob = knob;
			// The knob may move up to 60 pixels each way from where it rests.
			j.boundary = new Boundary { min = new Vector2(-60, -60), max = new Vector2(60, 60) };
		});
		var background = Button("JoyStickBg", 0, 0, 400, 400);
		Script<JoyStickBg>(background.gameObject, b => b.tap_gui_texture = knob);
		Script<Joystick_speed>(new GameObject("Joystick_speed"), s => s.joystick_speed = joystick.transform);

		var timer = new GameObject("Game_Timer");
		Add<TextMesh>(timer);
		// The empty setup leaves Game_Timer's fields to their own values, apart from the
		// placeholders Script adds.
		Script<Game_Timer>(timer, t => { });

		var win = Popup("winscreen");
		// Scene 22 is the last level, so its win popup has only a play-again button.
		if (level == 22)
			Script<Gamewin>(win, w => w.Playagain = Button("WinPlayagain", 340, 250, 160, 60));
		else
			Script<WinSceenpopup>(win, w => { w.Playagain = Button("WinPlayagain", 340, 250, 160, 60); w.NextLevel = Button("NextLevel", 540, 250, 160, 60); });
		var lose = Popup("losescreen");
		// The lose and time-up popups use the same script with separate buttons at heights 330 and
		// 170. Both return to scene 2.
		Script<Losescreenpopup>(lose, l => { l.Playagain = Button("LosePlayagain", 340, 330, 160, 60); l.Levelselection = Button("LoseLevelselection", 540, 330, 160, 60); l._levelselection = 2; });
		var timeup = Popup("timeupscreen");
		Script<Losescreenpopup>(timeup, l => { l.Playagain = Button("TimeupPlayagain", 340, 170, 160, 60); l.Levelselection = Button("TimeupLevelselection", 540, 170, 160, 60); l._levelselection = 2; });

		Script<bord>(new GameObject("bord_left"), b => b.type = 1);
		Script<bord>(new GameObject("bord_right"), b => b.type = 2);

		// The truck's scripts come last, as their parts are all in the scene by then.
		Script<Truck_contorller>(truck, t => t._Acc = acc);
		// Truck_parked is linked to the three popups, the timer and the control and joystick
		// objects.
		Script<Truck_parked>(truck, p =>
		{
			p.winscreen = win; p.losescreen = lose; p.timeupscreen = timeup;
			p._timer = timer; p.control = control.gameObject; p.joystick_control = joystick.gameObject;
			p._Acc = acc;
		});
	}

	static GameObject MainCamera()
	{
		// A fresh camera tagged MainCamera is made for every scene.
		var main = new GameObject("MainCamera");
		main.tag = "MainCamera";
		Add<Camera>(main);
		return main;
	}

	static GameObject Popup(string name)
	{
		var popup = new GameObject(name);
		Add<AudioSource>(popup);
		return popup;
	}

	static T Add<T>(GameObject gameObject) where T : Component
	{
		return (T) gameObject.AddComponent(typeof(T));
	}

	/// <summary>
	/// A GUITexture at (x, y) of the screen, showing a blank texture of its name.
	/// </summary>
	static GUITexture Button(string name, float x, float y, float width, float height)
	{
		var button = Add<GUITexture>(new GameObject(name));
		button.pixelInset = new Rect(x, y, width, height);
		// Each button's texture is named after the button.
		button.texture = new Texture { name = name };
		return button;
	}

	/// <summary>
	/// A button that UI sizes for the screen (160 x 160 on a 1920 x 1200 layout) and anchors by percent,
	/// from the right or left edge and, for Bottom, down from the top.
	/// </summary>
	static GUITexture UIButton(string name, MUIxAnchor anchorx, float xpercentage, MUIyAnchor anchory, float ypercentage)
	{
		var button = Button(name, 0, 0, 160, 160);
		// Starts at x 1 for a right anchor and y 1 for a bottom anchor, and at 0 otherwise.
		button.transform.position = new Vector3(anchorx == MUIxAnchor.Right ? 1 : 0, anchory == MUIyAnchor.Bottom ? 1 : 0, 0);
		Script<UI>(button.gameObject, ui => { ui.anchorx = anchorx; ui.xpercentage = xpercentage; ui.anchory = anchory; ui.ypercentage = ypercentage; });
		return button;
	}

	/// <summary>
	/// Adds the script with the values its fields get in the editor; the parts it still lacks (art, wheel
	/// colliders, wheel meshes and other objects) are blank placeholders named after their fields.
	/// </summary>
	static T Script<T>(GameObject gameObject, Action<T> setup) where T : MonoBehaviour
	{
		var script = Add<T>(gameObject);
		setup(script);
		// GetFields with no flags also returns public static fields. A null static field of these
		// types is therefore filled too, and that value is shared by every instance.
		foreach (var field in typeof(T).GetFields())
		{
			// Any field already set, by setup or by the script's own initialiser, is kept.
			if (field.GetValue(script) != null)
				continue;
			if (field.FieldType == typeof(Texture) || field.FieldType == typeof(AudioClip) || field.FieldType == typeof(Material))
			{
				// The art types need a parameterless constructor here.
				var art = (UnityEngine.Object) Activator.CreateInstance(field.FieldType);
				art.name = field.Name;
				field.SetValue(script, art);
			}
			else if (field.FieldType == typeof(WheelCollider))
			{
				var wheel = Add<WheelCollider>(new GameObject(field.Name));
				wheel.radius = 0.5f;
				field.SetValue(script, wheel);
			}
			else if (field.FieldType == typeof(Transform))
				field.SetValue(script, new GameObject(field.Name).transform);
			else if (field.FieldType == typeof(GameObject))
				field.SetValue(script, Add<Renderer>(new GameObject(field.Name)).gameObject);
		}
		return script;
	}
}

/*
 * Runs a text-driven player for the game. Start ends any touches and lifts any buttons left from
 * an earlier game, then sets a 960 x 600 screen and the prefs file, installs Scenes.Build as the
 * scene builder and loads scene 0. Execute splits a line into words and dispatches on the verb
 * together with the word count. The commands drive Input touches and buttons, send trigger and
 * collision messages, set wheel rpm and truck placement, and print state. fingers, pressed and
 * next_finger carry input between commands, so a hold, its drags and its release must name the
 * same object.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The player's part: turns typed commands into clicks, touches, button presses, trigger and collision
/// messages, wheel spin and the truck's place, and prints what `show` asks for.
/// </summary>
public static class Player
{
	/// <summary>
	/// Keyed by the name of the GUI object a touch began on. Each entry holds the last phase and
	/// position sent, and drags add their offsets to it.
	/// </summary>
	static readonly Dictionary<string, Touch> fingers = new Dictionary<string, Touch>();
	static readonly HashSet<string> pressed = new HashSet<string>();
	/// <summary>
	/// Each hold takes the next id. Start does not reset this, so ids keep rising across restarts.
	/// </summary>
	static int next_finger;

	/// <summary>
	/// Starts the game at the title, on a 960 x 600 screen, with the saved progress in that file (in
	/// memory only where it is null).
	/// </summary>
	public static void Start(string prefsFile)
	{
		// Every open touch is ended and every held button lifted before the sets are cleared, so
		// the new game does not start with a finger or button still down.
		foreach (var finger in fingers.Values)
			Input.SetTouch(finger.fingerId, TouchPhase.Ended, finger.position);
		fingers.Clear();
		foreach (var name in pressed)
			Input.SetButton(name, false);
		pressed.Clear();
		Screen.width = 960;
		Screen.height = 600;
		// The prefs file is set before the scene loads, so scripts that read progress when they
		// start see it. The builder is also installed before LoadLevel(0) asks for a scene.
		PlayerPrefs.Use(prefsFile);
		Application.sceneBuilder = Scenes.Build;
		Application.LoadLevel(0);
		Engine.Frame();
	}

	/// <summary>
	/// Blank lines do nothing, and extra spaces are ignored by RemoveEmptyEntries. Only a
	/// FormatException from Number is caught and reported; anything else propagates. Steps that ran
	/// before the failing parse keep their effect.
	/// </summary>
	public static void Execute(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		try
		{
			Run(words);
		}
		catch (FormatException)
		{
			Console.WriteLine("not a number: " + line);
		}
	}

	static void Run(string[] words)
	{
		// The key joins the verb and the word count: "drag Knob 0 30" gives "drag/4". The right
		// verb with the wrong number of words falls to default as unknown.
		switch (words[0] + "/" + words.Length)
		{
			case "click/2":
				// A click lands at the centre of the GUITexture's screen rect. A missing object,
				// or one without a GUITexture, is reported by Gui and nothing is clicked.
				var button = Gui(words[1]);
				if (button != null)
					Input.Click(Centre(button));
				break;
			case "hold/2":
				var held = Gui(words[1]);
				if (held != null)
					Touch(words[1], new Touch { fingerId = next_finger++, phase = TouchPhase.Began, position = Centre(held) });
				break;
			case "drag/4":
				if (Finger(words[1]))
				{
					// Offsets add up: after two drags of 0 30 and 0 -60, the finger ends 30 below
					// where it was held.
					var moved = fingers[words[1]];
					moved.phase = TouchPhase.Moved;
					moved.position = new Vector2(moved.position.x + Number(words[2]), moved.position.y + Number(words[3]));
					Touch(words[1], moved);
				}
				break;
			case "release/2":
				if (Finger(words[1]))
				{
					// The Ended phase is sent at the last dragged position, and then the name is
					// forgotten, so a later drag or release on it prints "no finger".
					var lifted = fingers[words[1]];
					lifted.phase = TouchPhase.Ended;
					Touch(words[1], lifted);
					fingers.Remove(words[1]);
				}
				break;
			case "wait/2":
				Engine.Run(Number(words[1]));
				break;
			case "enter/3":
				var trigger = Find(words[1]);
				var entering = Find(words[2]);
				if (trigger != null && entering != null)
					trigger.SendMessage("OnTriggerEnter", entering.GetComponent(typeof(Collider)) ?? entering.AddComponent(typeof(Collider)));
				break;
			case "hit/3":
				var hitting = Find(words[1]);
				var other = Find(words[2]);
				if (hitting != null && other != null)
					hitting.SendMessage("OnCollisionEnter", new Collision(other));
				break;
			case "spin/2":
				// Every WheelCollider in the scene gets the same rpm, whichever object it is on.
				foreach (var wheel in Engine.scene.SelectMany(o => o.components.OfType<WheelCollider>()))
					wheel.rpm = Number(words[1]);
				break;
			case "move/6":
				var placed = Find(words[1]);
				if (placed != null)
				{
					// Only the heading (y angle) is replaced; the x and z angles are kept, and the
					// position is set in world space.
					var angles = placed.transform.localEulerAngles;
					placed.transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
					placed.transform.localEulerAngles = new Vector3(angles.x, Number(words[5]), angles.z);
				}
				break;
			case "press/2":
				// Recorded in pressed so that Start can lift it if the game restarts while it is
				// still held.
				pressed.Add(words[1]);
				Input.SetButton(words[1], true);
				break;
			case "lift/2":
				pressed.Remove(words[1]);
				Input.SetButton(words[1], false);
				break;
			case "show/1":
				Console.WriteLine("scene " + Application.loadedLevel);
				// Prints the loaded scene, then every non-constant public static field of every
				// type in the assembly holding Perloader, then every stored pref.
				foreach (var field in typeof(Perloader).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static)).Where(f => !f.IsLiteral))
					Console.WriteLine(field.DeclaringType.Name + "." + field.Name + " = " + Text(field.GetValue(null)));
				foreach (var pref in PlayerPrefs.values)
					Console.WriteLine("PlayerPrefs " + pref.Key + " = " + pref.Value);
				break;
			case "show/2":
				var shown = Find(words[1]);
				if (shown != null)
					Show(shown);
				break;
			default:
				Console.WriteLine("unknown command: " + string.Join(" ", words));
				break;
		}
	}

	static void Show(GameObject shown)
	{
		Console.WriteLine(shown.name + ": active " + shown.active + ", position " + shown.transform.position + ", angles " + shown.transform.localEulerAngles);
		// The first matching type decides each component's line, and MonoBehaviour is checked
		// last. Components matching none of these types print nothing.
		foreach (var component in shown.components)
		{
			if (component is GUITexture gui)
				Console.WriteLine("  texture " + Text(gui.texture) + ", inset " + gui.pixelInset);
			else if (component is TextMesh mesh)
				Console.WriteLine("  text " + mesh.text);
			else if (component is Renderer renderer)
				Console.WriteLine("  material " + Text(renderer.material));
			else if (component is HingeJoint hinge)
				Console.WriteLine("  limits " + Text(hinge.limits));
			else if (component is WheelCollider wheel)
				Console.WriteLine("  rpm " + wheel.rpm + ", steerAngle " + wheel.steerAngle + ", motorTorque " + wheel.motorTorque + ", brakeTorque " + wheel.brakeTorque);
			else if (component is MonoBehaviour)
				Console.WriteLine("  " + component.GetType().Name + ": " + string.Join(", ", component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
					.Select(f => f.Name + " " + Text(f.GetValue(component)))));
		}
	}

	/// <summary>
	/// Engine objects print by name, JointLimits print as min and max, and null prints as "none".
	/// </summary>
	static string Text(object value)
	{
		if (value is UnityEngine.Object named)
			return named.name;
		if (value is JointLimits limits)
			return "(min " + limits.min + ", max " + limits.max + ")";
		return value == null ? "none" : value.ToString();
	}

	static GameObject Find(string name)
	{
		var found = GameObject.Find(name);
		if (found == null)
			Console.WriteLine("no object " + name);
		return found;
	}

	static GUITexture Gui(string name)
	{
		// A missing object is reported by Find. An object that exists but has no GUITexture gets
		// its own message. Both cases return null.
		var found = Find(name);
		var gui = found == null ? null : (GUITexture) found.GetComponent(typeof(GUITexture));
		if (found != null && gui == null)
			Console.WriteLine(name + " is not on the screen");
		return gui;
	}

	static Vector2 Centre(GUITexture gui)
	{
		var rect = gui.GetScreenRect();
		// For example, the rect (20, 20, 180, 60) gives the centre (110, 50).
		return new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2);
	}

	static void Touch(string name, Touch touch)
	{
		fingers[name] = touch;
		Input.SetTouch(touch.fingerId, touch.phase, touch.position);
	}

	static bool Finger(string name)
	{
		if (!fingers.ContainsKey(name))
			Console.WriteLine("no finger on " + name);
		return fingers.ContainsKey(name);
	}

	static float Number(string word)
	{
		// Invariant culture means "0.5" parses with a dot on any machine, while "1,5" throws the
		// FormatException that Execute reports.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}
}

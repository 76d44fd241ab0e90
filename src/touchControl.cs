/*
 * Reads on-screen driving controls and shares them through statics. moveCar is 1 or -1 while a
 * touch is held on the accelerator, with the sign taken from the gear texture. handbrake tracks a
 * touch on the brake, and controle_active tracks touches on any control. A touch ending on the
 * gear button toggles it between forward and reverse. A mouse click on level selection loads scene
 * 2 after half a second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class touchControl : MonoBehaviour
{
	
	public GUITexture Acc;
	
	public GUITexture brake;
	
	public GUITexture gear;
	
	public GUITexture camera_change;
	public GUITexture levelselection;
	public Texture forward;
	public Texture reverse;
	
	public GUITexture joystick_area;
	
	[System.NonSerialized]
	public static int moveCar;
	
	[System.NonSerialized]
	public static bool handbrake;
	
	[System.NonSerialized]
	public static bool controle_active;
	public AudioClip audio_clip;
	public void Awake()
	{
		Input.multiTouchEnabled=true;
	}
	
	public void Start() 
	{
		controle_active = false;
		moveCar = 0;
	}
	
	
	public void Update() 
	{
		if(Input.GetMouseButtonDown(0))
		{
	    	if(levelselection.HitTest(Input.mousePosition)) 
			{ 
				// Audio Play
				if(LevelSelection.sound)
				{
					 audio.PlayOneShot(audio_clip); 
				}
					StartCoroutine(LoadGamePlay(0.5f));
	
			}
		}
		
	
		// Only a touch held on Acc this frame moves the truck, so a finger slid off it stops it.
		moveCar = 0;
		for (int i = 0; i < Input.touchCount; i++)
		{
				Touch touch = Input.GetTouch(i);
			
			
			// The gear flips only on release, so a finger held down over several frames toggles it
			// once.
			if(touch.phase == TouchPhase.Ended) 
			if(gear.GetScreenRect().Contains(touch.position))
			{
				if (gear.texture.name.Equals(forward.name))
				{
					gear.texture = reverse;
				} 
				else 
				{
					gear.texture = forward;
				} 
			}
					
			
            if(touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary)
			{
				if(Acc.GetScreenRect().Contains(touch.position)) 
				{
					controle_active = true;
			
					// Direction comes from the gear texture's name, so forward and reverse need
					// different names.
					if (gear.texture.name.Equals(forward.name))
					{
						moveCar = 1;
					} 
					else 
					{
						moveCar =-1;
					}
				}
				
				// Each held touch overwrites handbrake, so with several fingers the last one in
				// the list decides.
				if(brake.GetScreenRect().Contains(touch.position)) {
					
					handbrake = true;
				}
				else
				{
					handbrake = false;
				}
				
				
				// controle_active works the same way: the last held touch decides, and a finger
				// outside every control clears it.
				if(Acc.GetScreenRect().Contains(touch.position) || brake.GetScreenRect().Contains(touch.position) || gear.GetScreenRect().Contains(touch.position) || joystick_area.GetScreenRect().Contains(touch.position)|| camera_change.GetScreenRect().Contains(touch.position) || levelselection.GetScreenRect().Contains(touch.position))
				{
					controle_active = true;
					
				}
				else
				{
					controle_active = false;
					
					
				}
			}
			
			else
			{
				// An ended or cancelled touch later in the list clears moveCar and handbrake set
				// by an earlier touch.
				moveCar = 0;
				handbrake = false;
			}

		
		}
	
	
		
	}
		public IEnumerator LoadGamePlay (float time) {
	    yield return new WaitForSeconds(time);
	    Application.LoadLevel(2);
	}
}

/*
 * Decides each frame whether the level is won, lost or out of time, and shows the matching screen.
 * Corner trigger scripts set the four static corner flags, and all four being true means a win,
 * which also saves progress through PlayerData. A hit on a "Collision"-tagged object or
 * Truck_back.back_collision shows the lose screen, and Game_Timer.timeup shows the time-up screen.
 * Any result screen sets _handbrake, which Truck_contorller reads to stop the truck, and clears
 * cameracontrol. The class also adds four audio sources to the main camera: the start sound, the
 * crash sound, a looping background, and an engine loop whose volume follows touches on _Acc.
 */
using UnityEngine;

[System.Serializable]
public class Truck_parked : MonoBehaviour {
	/// <summary>
	/// Statics shared with the corner trigger scripts; each one is true while its corner last saw
	/// the expected object enter.
	/// </summary>
	[System.NonSerialized]
	public static bool _lefttop;
	[System.NonSerialized]
	public static bool _leftbottom;
	[System.NonSerialized]
	public static bool _righttop;
	[System.NonSerialized]
	public static bool _rightbottom;

	[System.NonSerialized]
	public static bool _handbrake;
	[System.NonSerialized]
	public static bool cameracontrol=true;
	public bool _collision;
	public GameObject winscreen;
	public GameObject losescreen;
	public GameObject _timer;
	public GameObject timeupscreen;
	public GameObject control;
	public GameObject joystick_control;

	public AudioSource audio_source;
	public AudioSource audio_source1;
	public AudioSource audio_source2;
	public AudioSource audio_source3;

	public AudioClip car_start;
	public AudioClip car_crash_clip;
	public AudioClip BG_clip;
	public AudioClip Acc;
	public GUITexture _Acc;

	/// <summary>
	/// Statics keep their values across scene loads, so the corner flags and the back collision
	/// flag are reset here before any trigger can fire in the new scene.
	/// </summary>
	public virtual void Awake()
	{
		_lefttop=false;
		_leftbottom = false;
		_righttop = false;
		_rightbottom=false;
		Truck_back.back_collision = false;
	}
	
	// Use this for initialization
	public virtual void Start () 
	{
		audio_source = Camera.mainCamera.gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		audio_source.clip = car_start;
		audio_source.playOnAwake = false;
		audio_source.volume=1;
		
		audio_source1 = Camera.mainCamera.gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		audio_source1.clip = car_crash_clip;
		audio_source1.playOnAwake = false;

		audio_source2 = Camera.mainCamera.gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		audio_source2.clip = BG_clip;
		audio_source2.playOnAwake = false;
		audio_source2.loop = true;
		audio_source2.volume=1;

		audio_source3 = Camera.mainCamera.gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		audio_source3.clip = Acc;
		audio_source3.playOnAwake = false;
		audio_source3.loop = true;
		// The engine loop starts silent and only rises while the accelerator area is touched.
		audio_source3.volume=0;


		control.active = true;
		_timer.active = true;
		joystick_control.active = true;
		losescreen.active = false;
		winscreen.active = false;
		timeupscreen.active = false;
		_handbrake=false;

		audio_source.PlayOneShot(car_start);
		audio_source2.Play();
		audio_source3.Play();
		
	}
	
	// Update is called once per frame
	public virtual void Update () {

		for(var i = 0; i < Input.touchCount; i++)
		{
			// Checks if finger is touching screen
			var touch = Input.GetTouch(i);	
			if(touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary)
			{
				if (_Acc.GetScreenRect().Contains(touch.position)) 
				{
					// Each touching finger adds 0.15 per frame, and 0.1 is taken off every frame
					// below. With one finger held, the net gain is 0.05 per frame, so the loop
					// reaches full volume in 20 frames; after release, it fades by 0.1 per frame.
					audio_source3.volume= audio_source3.volume+0.15f;
					if(audio_source3.volume >= 1)
						audio_source3.volume = 1;
					
				}
				
			}
		}

		audio_source3.volume= audio_source3.volume-0.1f;
		if(audio_source3.volume==0)
			audio_source3.volume=0;
									

		if(winscreen.active)
		{
			// Forcing all four flags true keeps the win state even if a trigger later clears a
			// flag.
			_leftbottom=true;
			_lefttop=true;
			_rightbottom=true;
			_righttop=true;
			
		}
		// Order of precedence: win, then collision, then time-up, then normal play, which
		// re-enables the controls and timer every frame.
		if(_leftbottom && _lefttop && _righttop && _rightbottom)
		{
			winscreen.active = true;
			joystick_control.active = false;
			control.active = false;
			losescreen.active = false;
			_timer.active = false;
			timeupscreen.active = false;

			// This runs on every frame the win state holds. The saved level is advanced only while
			// the loaded level index equals PlayerData.getLevel().
			LevelManager.current_level=PlayerData.getLevelMode(Application.loadedLevel);
				
			if(PlayerData.getLevel()==Application.loadedLevel)
					{
						Debug.Log("Hi value ");
						PlayerData.SetLevel(PlayerData.getCurrentLevel(PlayerData.getCurrentNextLevel(LevelManager.current_level)));
						
			}
		}
		else if(_collision || Truck_back.back_collision)
		{
			// _collision is never cleared in this class, so the lose screen stays for the rest of
			// the scene.
			losescreen.active = true;
			_timer.active = false;
			control.active = false;
			winscreen.active = false;
			joystick_control.active = false;
			timeupscreen.active = false;
		}
		else if(Game_Timer.timeup)
		{
			control.active = false;
			losescreen.active = false;
			winscreen.active = false;
			_timer.active = false;
			joystick_control.active = false;
			timeupscreen.active = true;
		}
		else
		{			
			control.active = true;
			_timer.active = true;
			joystick_control.active= true;
			losescreen.active = false;
			winscreen.active = false;
			timeupscreen.active = false;
		}
		// Any result screen locks the truck through _handbrake and turns off cameracontrol; both
		// are restored as soon as no result screen is active.
		if(losescreen.active || winscreen.active || timeupscreen.active)
		{
			_handbrake=true;
			cameracontrol=false;
		}
		else{
			cameracontrol=true;
			_handbrake=false;
		}
	}
    
	public virtual void OnCollisionEnter(Collision collision) {
		// Only a "Collision"-tagged object sets the flag, and no later contact clears it. The flag
		// is set even with sound off.
		if(collision.gameObject.tag == "Collision"){
			if(LevelSelection.sound){
				audio_source2.Stop();
			    audio_source3.Stop();
			    if(!winscreen.active)
			        audio_source1.PlayOneShot(car_crash_clip);	
				}
			_collision=true;	
		}
	}  
}

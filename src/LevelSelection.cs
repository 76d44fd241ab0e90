/*
 * Drives a level-select screen built from GUITexture buttons. Start reads the saved progress
 * number from PlayerData, seeds it with 3 on a first run, and puts the unlocked texture on each
 * reachable level button. Update then treats a button as clickable only while it shows that
 * unlocked texture. A click plays the click sound if the static sound flag is on and swaps in a
 * glow texture. It then starts a coroutine that waits half a second, stores the chosen scene index
 * in Perloader.level_int and loads the scene at Perloader.perloader_int. The back button follows
 * the same path with Back_Screen, and the sound button toggles the flag.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LevelSelection : MonoBehaviour 
	{
		/// <summary>
		/// Level1 has no locked state: Update accepts clicks on it whatever its texture, while
		/// Level2 to Level20 need their matching _levelN texture first.
		/// </summary>
		public GUITexture Level1;
		public Texture _level1;
		public GUITexture Level2;
		public GUITexture Level3;
		public GUITexture Level4;
		public GUITexture Level5;
		public GUITexture Level6;
		public GUITexture Level7;
		public GUITexture Level8;
		public GUITexture Level9;
		public GUITexture Level10;
		public GUITexture Level11;
		public GUITexture Level12;
		public GUITexture Level13;
		public GUITexture Level14;
		public GUITexture Level15;
		public GUITexture Level16;
		public GUITexture Level17;
		public GUITexture Level18;
		public GUITexture Level19;
		public GUITexture Level20;


		/// <summary>
		/// Unlocked textures for levels 2 to 20; Start assigns them, and Update compares each
		/// button's texture against these references to decide whether it responds.
		/// </summary>
		public Texture _level2;
		public Texture _level3;
		public Texture _level4;
		public Texture _level5;
		public Texture _level6;
		public Texture _level7;
		public Texture _level8;
		public Texture _level9;
		public Texture _level10;
		public Texture _level11;
		public Texture _level12;
		public Texture _level13;
		public Texture _level14;
		public Texture _level15;
		public Texture _level16;
		public Texture _level17;
		public Texture _level18;
		public Texture _level19;
		public Texture _level20;

		/// <summary>
		/// Shown after a click; the button then no longer holds its _levelN texture, so further
		/// clicks on it are ignored until the scene starts again.
		/// </summary>
		public Texture _level2_glow;
		public Texture _level3_glow;
		public Texture _level4_glow;
		public Texture _level5_glow;
		public Texture _level6_glow;
		public Texture _level7_glow;
		public Texture _level8_glow;
		public Texture _level9_glow;
		public Texture _level10_glow;
		public Texture _level11_glow;
		public Texture _level12_glow;
		public Texture _level13_glow;
		public Texture _level14_glow;
		public Texture _level15_glow;
		public Texture _level16_glow;
		public Texture _level17_glow;
		public Texture _level18_glow;
		public Texture _level19_glow;
		public Texture _level20_glow;


		/// <summary>
		/// The back button has no texture check and responds in any state.
		/// </summary>
		public GUITexture  Back_Bttn;
		public Texture _BackBttn;
		/// <summary>
		/// Scene index stored in Perloader.level_int when the back button is used.
		/// </summary>
		public int Back_Screen;

		/// <summary>
		/// Scene index for each level, stored in Perloader.level_int by the matching coroutine.
		/// </summary>
		public int Level_1;
		public int Level_2;
		public int Level_3;
		public int Level_4;
		public int Level_5;
		public int Level_6;
		public int Level_7;
		public int Level_8;
		public int Level_9;
		public int Level_10;
		public int Level_11;
		public int Level_12;
		public int Level_13;
		public int Level_14;
		public int Level_15;
		public int Level_16;
		public int Level_17;
		public int Level_18;
		public int Level_19;
		public int Level_20;

		public GUITexture  Sound_Bttn;
		public Texture Sound_on;
		public Texture Sound_off;
	    /// <summary>
	    /// Static so other scripts such as Losescreenpopup and camera_change read the same setting;
	    /// Start sets it to true each time this screen starts, so a muted setting does not survive
	    /// a return to this screen.
	    /// </summary>
	    [NonSerialized]
		public static bool sound;
		
		/// <summary>
		/// Start overwrites this with a new AudioSource added to the main camera, so any value set
		/// in the inspector is replaced.
		/// </summary>
		public AudioSource 	audio_source;
		public AudioClip	audio_clip;

		//Awake runs before Start
	    public virtual void Awake ()
		{
		}
		
		public virtual void Start ()
		{
			// Sound is forced on whenever this screen starts.
			sound = true;
			// Each Start adds another AudioSource component to the main camera's GameObject;
			// playOnAwake is cleared so the clip plays only through PlayOneShot.
			audio_source = (AudioSource)Camera.mainCamera.gameObject.AddComponent(typeof(AudioSource));
			audio_source.clip = audio_clip;
			audio_source.playOnAwake = false;


			Debug.Log(("LEVEL COUNT "+ PlayerData.getLevel()));

			// A stored value of 0, which PlayerPrefs returns for a missing key, means no progress
			// has been saved yet.
			if(PlayerData.getLevel() == 0) {		
				LevelManager.current_level = LEVEL.ONE;
				// 3 is the stored number for LEVEL.ONE in PlayerData's mapping; no button beyond
				// Level1 is unlocked in this branch.
				PlayerData.SetLevel(3);
			}
			else {
				// Stored numbers run two above level numbers, so a value n unlocks buttons 2
				// through n−2; for example 6 unlocks Level2, Level3 and Level4, and 22 or more
				// unlocks Level2 to Level20.
				int count = PlayerData.getLevel() ;
				Debug.Log(("COUNT " + count));
				// Each i from 4 to 22 matches exactly one of the checks below, so every button
				// from Level2 up to count−2 receives its unlocked texture.
				for(int i=4;i<=count;i++) {
					if(i==4)
						Level2.texture = _level2;
					if(i==5)
						Level3.texture = _level3;
					if(i==6)
						Level4.texture = _level4;
					if(i==7)
						Level5.texture = _level5;
					if(i==8)
						Level6.texture = _level6;
					if(i==9)
						Level7.texture = _level7;
					if(i==10)
						Level8.texture = _level8;
					if(i==11)
						Level9.texture = _level9;
					if(i==12)
						Level10.texture = _level10;
					if(i==13)
						Level11.texture = _level11;
					if(i==14)
						Level12.texture = _level12;
					if(i==15)
						Level13.texture = _level13;
					if(i==16)
						Level14.texture = _level14;
					if(i==17)
						Level15.texture = _level15;
					if(i==18)
						Level16.texture = _level16;
					if(i==19)
						Level17.texture = _level17;
					if(i==20)
						Level18.texture = _level18;
					if(i==21)
						Level19.texture = _level19;
					if(i==22)
						Level20.texture = _level20;
				}//end of for
			}//else
		}//start
		
		// Update is called once per frame
		public virtual void Update ()
		{
			// All level buttons are tested against the same click, so overlapping buttons would
			// each start their own load.
			if(Input.GetMouseButtonDown(0))
			{
				// Level1 skips the texture check, so it is playable on every start, including the
				// first run.
				if(this.Level1.HitTest(Input.mousePosition))
				{
					if(sound) {
						audio_source.PlayOneShot(audio_clip);
					}
					// Level1 gets its own _level1 texture rather than a glow texture.
					this.Level1.texture = this._level1;
					// The 0.5 second delay lets the click sound play before the scene changes.
					this.StartCoroutine(LoadGamePlay(0.5f));
				}
				// The texture check keeps locked buttons, and ones already showing their glow
				// texture, from responding.
				if(this.Level2.texture == _level2 && this.Level2.HitTest(Input.mousePosition))
				{
					if(sound) {
						audio_source.PlayOneShot(audio_clip);
					}
					this.Level2.texture = this._level2_glow;
					// Levels 2 to 20 each start their own coroutine, and the coroutines differ
					// only in which Level_N field they store.
					this.StartCoroutine(LoadLevel2(0.5f));
				}
				if(this.Level3.texture == _level3 && this.Level3.HitTest(Input.mousePosition))
				{
					if(sound) {
						audio_source.PlayOneShot(audio_clip);
					}
					this.Level3.texture = this._level3_glow;
					this.StartCoroutine(LoadLevel3(0.5f));
				}
				if(this.Level4.texture == _level4 && this.Level4.HitTest(Input.mousePosition))
				{
					if(sound) {
						audio_source.PlayOneShot(audio_clip);
					}
					this.Level4.texture = this._level4_glow;
					this.StartCoroutine(LoadLevel4(0.5f));
				}
				if(this.Level5.texture == _level5 && this.Level5.HitTest(Input.mousePosition))
				{
					if(sound) {
						audio_source.PlayOneShot(audio_clip);
					}
					this.Level5.texture = this._level5_glow;
					this.StartCoroutine(LoadLevel5(0.5f));
				}
				if(this.Level6.texture == _level6 && this.Level6.HitTest(Input.mousePosition))
				{
					if(sound) {
						audio_source.PlayOneShot(audio_clip);
					}
					this.Level6.texture = this._level6_glow;
					this.StartCoroutine(LoadLevel6(0.5f));
				}
				if(this.Level7.texture == _level7 && this.Level7.HitTest(Input.mousePosition))
				{
					if(sound) {
						audio_source.PlayOneShot(audio_clip);
					}
					this.Level7.texture = this._level7_glow;
					this.StartCoroutine(LoadLevel7(0.5f));
				}
				if(this.Level8.texture == _level8 && this.Level8.HitTest(Input.mousePosition))
				{
					if(sound) {
						audio_source.PlayOneShot(audio_clip);
					}
					this.Level8.texture = this._level8_glow;
					this.StartCoroutine(LoadLevel8(0.5f));
				}
				if(this.Level9.texture == _level9 && this.Level9.HitTest(Input.mousePosition))
				{
					if(sound) {
						audio_source.PlayOneShot(audio_clip);
					}
					this.Level9.texture = this._level9_glow;
					this.StartCoroutine(LoadLevel9(0.5f));
				}
				if(this.Level10.texture == _level10 && this.Level10.HitTest(Input.mousePosition))
				{
					if(sound) {
						audio_source.PlayOneShot(audio_clip);
					}
					this.Level10.texture = this._level10_glow;
					this.StartCoroutine(LoadLevel10(0.5f));
				}
				if(this.Level11.texture == _level11 && this.Level11.HitTest(Input.mousePosition))
				{
					if(sound) {
						audio_source.PlayOneShot(audio_clip);
					}
					this.Level11.texture = this._level11_glow;
					this.StartCoroutine(LoadLevel11(0.5f));
				}
				if(this.Level12.texture == _level12 && this.Level12.HitTest(Input.mousePosition))
				{
					if(sound) {
						audio_source.PlayOneShot(audio_clip);
					}
					this.Level12.texture = this._level12_glow;
					this.StartCoroutine(LoadLevel12(0.5f));
				}
				if(this.Level13.texture == _level13 && this.Level13.HitTest(Input.mousePosition))
				{
					if(sound) {
						audio_source.PlayOneShot(audio_clip);
					}
					this.Level13.texture = this._level13_glow;
					this.StartCoroutine(LoadLevel13(0.5f));
				}
				if(this.Level14.texture == _level14 && this.Level14.HitTest(Input.mousePosition))
				{
					if(sound) {
						audio_source.PlayOneShot(audio_clip);
					}
					this.Level14.texture = this._level14_glow;
					this.StartCoroutine(LoadLevel14(0.5f));
				}
				if(this.Level15.texture == _level15 && this.Level15.HitTest(Input.mousePosition))
				{
					if(sound) {
						audio_source.PlayOneShot(audio_clip);
					}
					this.Level15.texture = this._level15_glow;
					this.StartCoroutine(LoadLevel15(0.5f));
				}
				if(this.Level16.texture == _level16 && this.Level16.HitTest(Input.mousePosition))
				{
					if(sound) {
						audio_source.PlayOneShot(audio_clip);
					}
					this.Level16.texture = this._level16_glow;
					this.StartCoroutine(LoadLevel16(0.5f));
				}
				if(this.Level17.texture == _level17 && this.Level17.HitTest(Input.mousePosition))
				{
					if(sound) {
						audio_source.PlayOneShot(audio_clip);
					}
					this.Level17.texture = this._level17_glow;
					this.StartCoroutine(LoadLevel17(0.5f));
				}
				if(this.Level18.texture == _level18 && this.Level18.HitTest(Input.mousePosition))
				{
					if(sound) {
						audio_source.PlayOneShot(audio_clip);
					}
					this.Level18.texture = this._level18_glow;
					this.StartCoroutine(LoadLevel18(0.5f));
				}
				if(this.Level19.texture == _level19 && this.Level19.HitTest(Input.mousePosition))
				{
					if(sound) {
						audio_source.PlayOneShot(audio_clip);
					}
					this.Level19.texture = this._level19_glow;
					this.StartCoroutine(LoadLevel19(0.5f));
				}
				if(this.Level20.texture == _level20 && this.Level20.HitTest(Input.mousePosition))
				{
					if(sound) {
						audio_source.PlayOneShot(audio_clip);
					}
					this.Level20.texture = this._level20_glow;
					this.StartCoroutine(LoadLevel20(0.5f));
				}
			}//left mouse click
			
			// The back and sound buttons are checked on the same click, after the level buttons.
			if(Input.GetMouseButtonDown(0))
			{
				if(this.Back_Bttn.HitTest(Input.mousePosition))
				{
					if(sound) {
						audio_source.PlayOneShot(audio_clip);
					}
					// _BackBttn replaces the back button's texture before the delayed scene load.
					this.Back_Bttn.texture = this._BackBttn;
					this.StartCoroutine(BackLevel(0.5f));
				}
				// The new value takes effect at once, because the button texture is refreshed from
				// the flag just below in this same frame.
				if(this.Sound_Bttn.HitTest(Input.mousePosition))
					sound =  !sound;
			}
			
			// Sound_on or Sound_off is reapplied every frame, so the button matches the static
			// flag even if another script changes it.
			if(sound)	
				this.Sound_Bttn.texture = this.Sound_on;
			if(!sound)
				this.Sound_Bttn.texture = this.Sound_off;
		}
		
		//Back to Perloader method where we are going to have the functionality to decide which level to open
		public virtual IEnumerator LoadGamePlay (float time)
		{
			// WaitForSeconds uses scaled time, so a time scale of 0 would hold the load back.
			yield return new WaitForSeconds(time);
			// Level_1 goes through the static Perloader.level_int; the scene loaded next is the
			// one at Perloader.perloader_int, not the level scene itself.
			Perloader.level_int = Level_1;
			Application.LoadLevel(Perloader.perloader_int);
		}
	
		/// <summary>
		/// Same sequence as LoadGamePlay but stores Back_Screen, so going back also passes through
		/// the scene at Perloader.perloader_int.
		/// </summary>
		public virtual IEnumerator BackLevel (float time)
		{
			yield return new WaitForSeconds(time);
			Perloader.level_int = Back_Screen;
			Application.LoadLevel(Perloader.perloader_int);			
		}
	
		/// <summary>
		/// LoadLevel2 to LoadLevel20 repeat the LoadGamePlay sequence, each with its own Level_N
		/// value.
		/// </summary>
		public virtual IEnumerator LoadLevel2 (float time)
		{
			yield return new WaitForSeconds(time);
			Perloader.level_int = Level_2;
			Application.LoadLevel(Perloader.perloader_int);
		}
	
		public virtual IEnumerator LoadLevel3 (float time)
		{
			yield return new WaitForSeconds(time);
			Perloader.level_int = Level_3;
			Application.LoadLevel(Perloader.perloader_int);
		}
	
		public virtual IEnumerator LoadLevel4 (float time)
		{
			yield return new WaitForSeconds(time);
			Perloader.level_int = Level_4;
			Application.LoadLevel(Perloader.perloader_int);
		}
	
		public virtual IEnumerator LoadLevel5 (float time)
		{
			yield return new WaitForSeconds(time);
			Perloader.level_int = Level_5;
			Application.LoadLevel(Perloader.perloader_int);
		}
	
		public virtual IEnumerator LoadLevel6 (float time)
		{
			yield return new WaitForSeconds(time);
			Perloader.level_int = Level_6;
			Application.LoadLevel(Perloader.perloader_int);
		}
	
		public virtual IEnumerator LoadLevel7 (float time)
		{
			yield return new WaitForSeconds(time);
			Perloader.level_int = Level_7;
			Application.LoadLevel(Perloader.perloader_int);
		}
	
		public virtual IEnumerator LoadLevel8 (float time)
		{
			yield return new WaitForSeconds(time);
			Perloader.level_int = Level_8;
			Application.LoadLevel(Perloader.perloader_int);
		}
	
		public virtual IEnumerator LoadLevel9 (float time)
		{
			yield return new WaitForSeconds(time);
			Perloader.level_int = Level_9;
			Application.LoadLevel(Perloader.perloader_int);
		}
	
		public virtual IEnumerator LoadLevel10 (float time)
		{
			yield return new WaitForSeconds(time);
			Perloader.level_int = Level_10;
			Application.LoadLevel(Perloader.perloader_int);
		}
	
		public virtual IEnumerator LoadLevel11 (float time)
		{
			yield return new WaitForSeconds(time);
			Perloader.level_int = Level_11;
			Application.LoadLevel(Perloader.perloader_int);
		}
	
		public virtual IEnumerator LoadLevel12 (float time)
		{
			yield return new WaitForSeconds(time);
			Perloader.level_int = Level_12;
			Application.LoadLevel(Perloader.perloader_int);
		}
	
		public virtual IEnumerator LoadLevel13 (float time)
		{
			yield return new WaitForSeconds(time);
			Perloader.level_int = Level_13;
			Application.LoadLevel(Perloader.perloader_int);
		}
	
		public virtual IEnumerator LoadLevel14 (float time)
		{
			yield return new WaitForSeconds(time);
			Perloader.level_int = Level_14;
			Application.LoadLevel(Perloader.perloader_int);
		}
	
		public virtual IEnumerator LoadLevel15 (float time)
		{
			yield return new WaitForSeconds(time);
			Perloader.level_int = Level_15;
			Application.LoadLevel(Perloader.perloader_int);
		}
	
		public virtual IEnumerator LoadLevel16 (float time)
		{
			yield return new WaitForSeconds(time);
			Perloader.level_int = Level_16;
			Application.LoadLevel(Perloader.perloader_int);
		}
	
		public virtual IEnumerator LoadLevel17 (float time)
		{
			yield return new WaitForSeconds(time);
			Perloader.level_int = Level_17;
			Application.LoadLevel(Perloader.perloader_int);
		}
	
		public virtual IEnumerator LoadLevel18 (float time)
		{
			yield return new WaitForSeconds(time);
			Perloader.level_int = Level_18;
			Application.LoadLevel(Perloader.perloader_int);
		}
	
		public virtual IEnumerator LoadLevel19 (float time)
		{
			yield return new WaitForSeconds(time);
			Perloader.level_int = Level_19;
			Application.LoadLevel(Perloader.perloader_int);
		}
	
		public virtual IEnumerator LoadLevel20 (float time)
		{
			yield return new WaitForSeconds(time);
			Perloader.level_int = Level_20;
			// Every level coroutine loads the scene at Perloader.perloader_int; only the value put
			// in Perloader.level_int changes between them.
			Application.LoadLevel(Perloader.perloader_int);
		}
}

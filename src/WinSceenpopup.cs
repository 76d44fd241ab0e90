/*
 * Runs a win popup with play-again and next-level buttons. A click plays a sound when
 * LevelSelection.sound is on. Half a second later it either reloads the current scene, or stores
 * the next level index in Perloader.level_int and loads the scene at Perloader.perloader_int.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WinSceenpopup : MonoBehaviour 
{
	public GUITexture Playagain;
	
	public GUITexture NextLevel;
	
	public int level;
	
	public int _playagain;
	public int _Nextlevel;
	public AudioClip audio_clip;
	
	public void Start() 
	{
		// The level is captured at start, so the next level is counted from the scene shown when
		// the popup appeared.
		level = Application.loadedLevel;
		
		
	}
	
	
	public void Update() 
	{
		if(Input.GetMouseButtonDown(0))
		{		
		if(Playagain.HitTest(Input.mousePosition)) 
		{ 
			// Audio Play
			if(LevelSelection.sound)
			{
				 audio.PlayOneShot(audio_clip); 
			}
				StartCoroutine(LoadGamePlay(0.5f));

		}
		
		// This is a separate check from play-again, not an else branch.
		if(NextLevel.HitTest(Input.mousePosition)) 
		{ 
			// Audio Play
			if(LevelSelection.sound)
			{
				 audio.PlayOneShot(audio_clip); 
			}
				StartCoroutine(NextLevelSelect(0.5f));

		}
		
		}
	}
		public IEnumerator LoadGamePlay (float time) {
	    yield return new WaitForSeconds(time);
    
	    Application.LoadLevel(Application.loadedLevel);
	}
	
	public IEnumerator NextLevelSelect(float time) {
		yield return new WaitForSeconds(time);
		Perloader.level_int = level+1;
		
		Application.LoadLevel(Perloader.perloader_int);
	}
}

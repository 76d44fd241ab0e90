/*
 * Runs a win popup whose play-again button plays a click sound when LevelSelection.sound is on,
 * then loads scene 0 half a second later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Gamewin : MonoBehaviour 
{
	
	public GUITexture Playagain;
	
	public int _playagain;
	public AudioClip audio_clip;
	
	public void Start() 
	{
	
		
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
				 // Plays through this object's own AudioSource.
				 audio.PlayOneShot(audio_clip); 
			}
				StartCoroutine(LoadGamePlay(0.5f));

		}
		
		}
	}
		public IEnumerator LoadGamePlay (float time) {
	    yield return new WaitForSeconds(time);
    
	    Application.LoadLevel(0);
	}
}

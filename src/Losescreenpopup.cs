/*
 * Lose popup with two GUITexture buttons. After a click sound, played when LevelSelection.sound is
 * on, and a half-second wait, one reloads the current scene and the other loads the scene index in
 * _levelselection.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Losescreenpopup : MonoBehaviour
{
	public GUITexture	Playagain;
	public GUITexture 	Levelselection;
	public int 	_playagain;
	public int 	_levelselection;
	
	public AudioClip audio_clip;

	public virtual void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
			if(Playagain.HitTest(Input.mousePosition))
			{
				if(LevelSelection.sound) {
						audio.PlayOneShot(audio_clip);
				}
				StartCoroutine(LoadGamePlay(0.5f));
			}
			if(Levelselection.HitTest(Input.mousePosition))
			{
				if(LevelSelection.sound) {
						audio.PlayOneShot(audio_clip);
				}
				StartCoroutine(LevelSelect(0.5f));
			}
		}	
	}
	
	public virtual IEnumerator LoadGamePlay (float time)
	{
		yield return new WaitForSeconds(time);
		// Reloading Application.loadedLevel restarts whichever scene is open, so this path needs
		// no stored index.
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public virtual IEnumerator LevelSelect (float time)
	{
		yield return new WaitForSeconds(time);
		Application.LoadLevel(_levelselection);	
	}
}

/*
 * Runs a two-button menu. A left click on the accept or back GUI texture plays a click sound,
 * swaps in that button's pressed texture, and half a second later stores the target scene index in
 * Perloader.level_int and loads that scene. Start adds the click AudioSource to the main camera,
 * so Start must run before the first click.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ButtonControl : MonoBehaviour
{
	public Texture accept_down_texture;
	
	public Texture back_down_texture;
	public GUITexture accept;
	public GUITexture back;
	
	public AudioSource audio_source;
	public AudioClip audio_clip;
	
	public int gamelevel;
	public int backlevel;
	
	public void Start()
	{ 
		audio_source = (AudioSource) Camera.mainCamera.gameObject.AddComponent(typeof(AudioSource));
		audio_source.clip = audio_clip;
		audio_source.playOnAwake = false;
	}
	
	public void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			// Accept is tested first, so a click over both buttons triggers only accept.
			if(accept.HitTest(Input.mousePosition)) 
			{ 
				audio_source.PlayOneShot(audio_clip);
				accept.texture = accept_down_texture;
			 
				// The half-second wait lets the click sound and the pressed texture show before
				// the scene changes.
				StartCoroutine(LoadGamePlay(0.5f));
			}
			else if(back.HitTest(Input.mousePosition))
			{
				audio_source.PlayOneShot(audio_clip);
				back.texture= back_down_texture;
				
				StartCoroutine(LoadBackLevel(0.5f));
				
			}
				
		}
	}
	public IEnumerator LoadGamePlay (float time) {
	    yield return new WaitForSeconds(time);
   
		Perloader.level_int = gamelevel;
		Application.LoadLevel(gamelevel);
	}

	public IEnumerator LoadBackLevel (float time) {
	    yield return new WaitForSeconds(time);
		
		Perloader.level_int = backlevel;
	    Application.LoadLevel(backlevel);
	}
}

/*
 * Waits for a click on the splash image, plays the clip on an AudioSource added to the main
 * camera, and half a second later loads scene index Next_Screen.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SplashScreen : MonoBehaviour {
	public GUITexture Splash_screen;
	
	public int Next_Screen;
	
	public AudioSource audio_source;
	public AudioClip audio_clip;
	
	// Use this for initialization
	public virtual void Start () {
		audio_source = Camera.mainCamera.gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		audio_source.clip = audio_clip;
		audio_source.playOnAwake = false;
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		//touch control
		if(Input.GetMouseButtonDown(0) && Splash_screen.HitTest(Input.mousePosition))
		{
			audio_source.PlayOneShot(audio_clip);
			StartCoroutine(LoadGamePlay(0.5f));
		}
		
	}
	
	public virtual IEnumerator LoadGamePlay (float time) {
	
		yield return new WaitForSeconds (time);
		
		
		// The target index is stored before loading so that Perloader can later read it as the
		// level to stream and open.
		Perloader.level_int = Next_Screen;
		Application.LoadLevel(Next_Screen);
		
		
		
	}
}

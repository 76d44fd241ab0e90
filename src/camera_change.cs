/*
 * Switches between a scene camera and a pair of driver cameras each time the GUITexture button is
 * clicked, starting on the scene camera.
 */
using UnityEngine;

public class camera_change : MonoBehaviour
{
    public GameObject camera_driver;
    public GameObject camera_driver_back;
    public GameObject camera_scene;
 
	public GUITexture camera_gui;

	public AudioClip audio_clip;
 
 	public virtual void Awake ()
	{
		camera_scene.active = true;
		camera_driver.active = false;
		camera_driver_back.active = false;
	}
 
	public virtual void Start ()
	{
	 
	}
 
	public virtual void Update ()
	{
		if(Input.GetMouseButtonDown(0) && camera_gui.HitTest(Input.mousePosition)) {
			if(LevelSelection.sound) {
				audio.PlayOneShot(audio_clip);
			}
			// The scene camera's active state alone decides the direction, so the two driver
			// cameras switch together, opposite to it.
			if(camera_scene.active) {
				camera_driver.active = true;
				camera_driver_back.active = true;
				camera_scene.active = false;	
			}
			else {
				camera_scene.active = true;
				camera_driver.active = false;
				camera_driver_back.active =  false;
			}
		}
	}
}

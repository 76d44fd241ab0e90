/*
 * Sizes and centres a joystick background GUI texture. Awake scales its inset by the screen size
 * against 1920 by 1200 and arms a one-shot flag. The first Update then starts a coroutine that,
 * 0.1 seconds later, sizes the inset to Joystick.boundary_width and boundary_height and centres it
 * on tap_gui_texture.
 */
using UnityEngine;
using System;
using System.Collections;

 [System.Serializable]
public class JoyStickBg : MonoBehaviour 
{
	private GUITexture texture;
	public float xpercentage;
	public float ypercentage;
	public MUIxAnchor anchorx;
	public MUIyAnchor anchory;
	public System.Object resolution;
	public float x;
	public float y;	
	public GUITexture tap_gui_texture;
	public bool single_frame_operation;
	public float width;
	public float height;
	public void Awake() 
	{ 
		if(texture==null)	
		texture = (GUITexture) GetComponent(typeof(GUITexture));
		resolution = new Vector2(Screen.width, Screen.height);
		// These are scale factors against a 1920x1200 reference. A 960x600 screen gives 0.5 for
		// both, which halves the inset.
		x = Screen.width / 1920.0f;
		y = Screen.height / 1200.0f ;
		Rect inset = texture.pixelInset;
		inset.width = texture.pixelInset.width * x;
		texture.pixelInset = inset;
		inset = texture.pixelInset;
		inset.height = texture.pixelInset.height * y;
		texture.pixelInset = inset;
		 
		 single_frame_operation=true;
	
		
	}
	
	
	
	public void Update () 
	{
		
		// The flag is flipped right after the coroutine starts, so it runs once per Awake.
		if(single_frame_operation==true)
		{
			StartCoroutine("waitandoperate", 0.1f);
			 
			single_frame_operation=!single_frame_operation;
		}
	}
	public IEnumerator waitandoperate (float time) {
		yield return new WaitForSeconds(time);
		
		// The size scaled in Awake is replaced here by the joystick boundary size.
		Rect inset = texture.pixelInset;
		inset.width = Joystick.boundary_width;
		texture.pixelInset = inset;
		
		inset = texture.pixelInset;
		inset.height = Joystick.boundary_height;
		texture.pixelInset = inset;
		
		// This centres the background on the tap texture. A tap inset at x 100 with width 40 and a
		// background width of 200 gives 100 - 100 + 20 = 20.
		float posX = ( tap_gui_texture.pixelInset.x) - texture.pixelInset.width*0.5f + tap_gui_texture.pixelInset.width*0.5f;
		inset = texture.pixelInset;
		inset.x = posX;
		texture.pixelInset = inset;
		
		float posY = (tap_gui_texture.pixelInset.y) - texture.pixelInset.height*0.5f + tap_gui_texture.pixelInset.height*0.5f;
		inset = texture.pixelInset;
		inset.y = posY;
		texture.pixelInset = inset;
		
		StopCoroutine("waitandoperate");
		
		
	}
}

/*
 * Runs a four-slot vehicle selector. A click on the forward or backward GUI texture plays a sound
 * and sets flags. In the same Update, the mode then steps one slot up or down, clamped at ONE and
 * FOUR. The new mode is recorded with PlayerData.SetModeID, and the slot's truck number is
 * published in the static car_apply_texture. The direction flags keep easing this object along x
 * toward the chosen slot's transform every frame and grey out the arrow at the end reached. Start
 * places each truck on its slot and adds the click AudioSource to the main camera.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Slider : MonoBehaviour
{
	public bool is_forward;
	public bool is_backward;
	
	public SLIDER_MODE mode;
	
	public GUITexture forward_gui_texture;
	public GUITexture backward_gui_texture;
	public Transform transform1;
	public Transform transform2;
	public Transform transform3;
	public Transform transform4;
	
	public Transform Truck_1;
	public Transform Truck_2;
	public Transform Truck_3;
	public Transform Truck_4;
	/// <summary>
	/// These are the truck numbers getTexture returns for each slot. An unknown mode gives 0.
	/// </summary>
	public int truck_no1 = 1;
	public int truck_no2 = 2;
	public int truck_no3 = 3;
	public int truck_no4 = 4;
	[System.NonSerialized]
	public static int car_apply_texture;
	/// <summary>
	/// These stay set after a click, so the object keeps moving on later frames. Only a click on
	/// the opposite button swaps them.
	/// </summary>
	bool is_right_direction =false;
	bool is_left_direction = false;
	
	public GUITexture right_texture;
	public GUITexture left_texture;
	public Texture right_original_texture;
	public Texture left_original_texture;
	public Texture right_grey_texture;
	public Texture left_grey_texture;
	
	public AudioSource audio_source;
	public AudioClip audio_clip;
	
	public float speed;
	
	public void Start()
	{
	 	// The textures are saved before anything changes them, so each arrow can be restored after
	 	// showing its grey version.
	 	right_original_texture = right_texture.texture;
		left_original_texture = left_texture.texture;
	
		// The selection always starts at slot ONE, whatever the inspector holds.
		mode = SLIDER_MODE.ONE;
		PlayerData.SetModeID(mode);
		car_apply_texture = getTexture(mode);
		
		
		audio_source = (AudioSource) Camera.mainCamera.gameObject.AddComponent(typeof(AudioSource));
		audio_source.clip = audio_clip;
		audio_source.playOnAwake = false;

		
		Debug.Log("Mode "+mode);
		
 		Truck_1.position = transform1.position;
		Truck_2.position = transform2.position;
		Truck_3.position = transform3.position;
		Truck_4.position = transform4.position;

		
	}
	
	public void Update()
	{
	
		MouseEventCall();
		
		// is_forward and is_backward are one-frame requests. Each advances the mode once and is
		// cleared straight away, so one click moves exactly one slot.
		if (is_forward)
		{
			mode = PositiveswitchMovement(mode);
			PlayerData.SetModeID(mode);
			car_apply_texture = getTexture(mode);
			is_forward = !is_forward;
		}
		
		if (is_backward)
		{
			mode = NegativeswitchMovement(mode);
			PlayerData.SetModeID(mode);
			car_apply_texture = getTexture(mode);
			is_backward = !is_backward;
		}
		
		//----------------Right move Direction-------------
		if (is_right_direction)	 { MoveLerp(transform.position, GetTransform(mode).position); }
		
		// The right arrow is grey only while moving right at FOUR, and the left arrow only while
		// moving left at ONE. On every other frame both arrows are restored.
		if(is_right_direction && mode == SLIDER_MODE.FOUR) { right_texture.texture = right_grey_texture;}
		else{ right_texture.texture = right_original_texture; }
		
		
		if(is_left_direction && mode == SLIDER_MODE.ONE) { left_texture.texture = left_grey_texture;}
		else { left_texture.texture = left_original_texture; }
		
		
		//-----------------Left move Direction-------------
		if (is_left_direction)	 { MoveLerp(transform.position, GetTransform(mode).position); }
		
	}
	
	public void MouseEventCall()
	{
		if(Input.GetMouseButtonDown(0))
		{
	    	if(forward_gui_texture.HitTest(Input.mousePosition))
			{ 
				audio_source.PlayOneShot(audio_clip);
		
				is_forward = true;
				is_backward = false;
				is_right_direction = true;
				is_left_direction = false;
				
				
			}
			
			if(backward_gui_texture.HitTest(Input.mousePosition))
			{
				audio_source.PlayOneShot(audio_clip);
				
				is_forward = false;
				is_backward = true;
				is_right_direction = false;
				is_left_direction = true;
			}
		}
	}
	
	/// <summary>
	/// Steps to the next slot and stays at FOUR. THREE gives FOUR, and FOUR gives FOUR.
	/// </summary>
	public SLIDER_MODE PositiveswitchMovement(SLIDER_MODE current_mode)
	{
		SLIDER_MODE next_mode;
		
		switch (current_mode)
		{
			case SLIDER_MODE.ONE:
				next_mode =SLIDER_MODE.TWO;
			break; 
			case SLIDER_MODE.TWO:
				next_mode =SLIDER_MODE.THREE;
			break;
			case SLIDER_MODE.THREE:
				next_mode =SLIDER_MODE.FOUR;
			break;
			case SLIDER_MODE.FOUR:
				next_mode =SLIDER_MODE.FOUR;
			break;
			default:
				Debug.Log("Error");
				next_mode=SLIDER_MODE.ONE;
				break;
		}
		return next_mode;
	}
	
	/// <summary>
	/// Mirrors the forward step and stays at ONE. TWO gives ONE, and ONE gives ONE.
	/// </summary>
	public SLIDER_MODE NegativeswitchMovement(SLIDER_MODE current_mode)
	{
		SLIDER_MODE next_mode;
		switch (current_mode)
		{
			case SLIDER_MODE.ONE:
				next_mode =SLIDER_MODE.ONE;
			break; 
			case SLIDER_MODE.TWO:
				next_mode =SLIDER_MODE.ONE;
			break;
			case SLIDER_MODE.THREE:
				next_mode =SLIDER_MODE.TWO;
			break;
			case SLIDER_MODE.FOUR:
				next_mode =SLIDER_MODE.THREE;
			break;
			default:
				Debug.Log("Error");
				next_mode=SLIDER_MODE.ONE;
				break;
		}
		return next_mode;
	}
	
	public int getTexture(SLIDER_MODE mode)
	{
		int next_texture;
		switch (mode)
		{
			
			case SLIDER_MODE.ONE:
				next_texture = truck_no1;
			break; 
			case SLIDER_MODE.TWO:
				next_texture =truck_no2;
			break;
			case SLIDER_MODE.THREE:
				next_texture =truck_no3;
			break;
			case SLIDER_MODE.FOUR:
				next_texture =truck_no4;
			break;
			default:
				next_texture =0;
			break;
		}
		return next_texture;
		
	}
	
/// <summary>
/// Maps a mode to its slot transform, or returns null outside ONE to FOUR.
/// </summary>
public Transform GetTransform(SLIDER_MODE current_mode)
	{
	
		Transform slot;
		
		switch (current_mode)
		{
			
			case SLIDER_MODE.ONE:
				slot = transform1;
			break; 
			case SLIDER_MODE.TWO:
				slot = transform2;
			break;
			case SLIDER_MODE.THREE:
				slot = transform3;
			break;
			case SLIDER_MODE.FOUR:
				slot = transform4;
			break;
			default:
				slot = null;
			break;
		}
		
		
		return slot;
	}
	
	
	/// <summary>
	/// Moves only x, covering the fraction speed*smoothDeltaTime of the remaining gap each frame,
	/// so the motion slows near the slot. At speed 5 and 0.02 s per frame it covers 10% of the gap.
	/// </summary>
	public void MoveLerp(Vector3 from , Vector3 to)
	{
		transform.position = new Vector3 (Mathf.Lerp(from.x, to.x, speed*Time.smoothDeltaTime), transform.position.y, transform.position.z);
	}
}

/*
 * Keeps this object on the joystick_speed transform each frame and publishes that transform's
 * world y as the static speedJoystick.
 */
using UnityEngine;

[System.Serializable]
public class Joystick_speed : MonoBehaviour 
{
	public Transform joystick_speed;
	
	[System.NonSerialized]
	public static float speedJoystick;
	
	
	
	
	public void Start () 
	{
		
	}
	
	
	public void Update () 
	{
		transform.position = joystick_speed.position;
		
		speedJoystick = joystick_speed.position.y;
		
		
	}
}

using System;
using UnityEngine;

public class Truck_back : MonoBehaviour
{
	[NonSerialized]
	public static bool	back_collision;

	// Use this for initialization
    public virtual void  Start ()
	{
	
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	
	}
	
	/// <summary>
	/// Only a contact with an object tagged Collision sets the static flag, and no later contact
	/// clears it.
	/// </summary>
	public virtual void OnCollisionEnter (Collision collision)
	{
		if(collision.gameObject.tag == "Collision")
			back_collision = true;
	}
}

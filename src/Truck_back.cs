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
	/// Only the latest contact counts: hitting anything not tagged Collision clears the static
	/// flag.
	/// </summary>
	public virtual void OnCollisionEnter (Collision collision)
	{
		if(collision.gameObject.tag == "Collision")
			back_collision = true;
		else
			back_collision = false;
	}
}

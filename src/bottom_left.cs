using System;
using UnityEngine;

[System.Serializable]
public class bottom_left : MonoBehaviour {
	
	public bool test;
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	/// <summary>
	/// Writes the same static as Bottom_L, so whichever trigger fires last decides _leftbottom.
	/// </summary>
	public virtual void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name=="Player_truck")
		{
			
			Truck_parked._leftbottom=true;
			test=true;
				}
		else
		{
			Truck_parked._leftbottom=false;
			test=false;
		}
	}
}

using System;
using UnityEngine;

[System.Serializable]
public class Top_R : MonoBehaviour {
	public bool top_r;
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	/// <summary>
	/// Only "Player_truck" sets the top-right flag; any other entering collider clears it.
	/// </summary>
	public virtual void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name=="Player_truck")
		{
			top_r=true;
			Truck_parked._righttop=true;
			Debug.Log("oohhh" + Truck_parked._righttop);

		}
		else
		{
			Truck_parked._righttop=false;
			top_r=false;
		}		
	}
}

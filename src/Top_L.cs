using System;
using UnityEngine;

[System.Serializable]
public class Top_L : MonoBehaviour {
	public bool top_l;
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	/// <summary>
	/// Matches the object named "Player_truck"; any other collider entering clears the top-left
	/// flag.
	/// </summary>
	public virtual void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name=="Player_truck")
		{
			top_l=true;
			Truck_parked._lefttop=true;
			Debug.Log("okjkjkjhh"+ Truck_parked._lefttop);
		}
		else
		{			
			Truck_parked._lefttop=false;
			top_l=false;
		}
		
		
	}
}

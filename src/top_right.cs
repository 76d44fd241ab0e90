using System;
using UnityEngine;

[System.Serializable]
public class top_right : MonoBehaviour {
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	/// <summary>
	/// Shares _righttop with Top_R, so the latest trigger entry of either wins.
	/// </summary>
	public virtual void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name=="Player_truck")
			Truck_parked._righttop=true;
		else
			Truck_parked._righttop=false;
		
		
	}
}

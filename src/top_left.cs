using System;
using UnityEngine;

[System.Serializable]
public class top_left : MonoBehaviour {
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	/// <summary>
	/// Shares _lefttop with Top_L; the last trigger entry decides it.
	/// </summary>
	public virtual void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name=="Player_truck")
			Truck_parked._lefttop=true;
		else
			Truck_parked._lefttop=false;
		
		
	}
}

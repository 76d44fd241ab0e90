using System;
using UnityEngine;

[System.Serializable]
public class bottom_right : MonoBehaviour {
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	/// <summary>
	/// Shares _rightbottom with Bottom_R; the latest trigger entry of either wins.
	/// </summary>
	public virtual void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name=="Player_truck")
			Truck_parked._rightbottom=true;
		else
			Truck_parked._rightbottom=false;
		
		
	}
}

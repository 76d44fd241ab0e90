/*
 * Sets Truck_parked._leftbottom and the local bottoml to true when an object named Truck_back
 * enters this trigger, and to false when any other object enters.
 */
using UnityEngine;

[System.Serializable]
public class Bottom_L : MonoBehaviour {
	public bool bottoml;
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name=="Truck_back")
		{
			
			bottoml=true;
			Truck_parked._leftbottom=true;
			Debug.Log("ooo" + Truck_parked._leftbottom);
			Debug.Log("hello");
		}
		else
		{
			Truck_parked._leftbottom=false;
			bottoml=false;
		}
		
	}
}

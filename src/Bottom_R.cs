using UnityEngine;

[System.Serializable]
public class Bottom_R : MonoBehaviour {
	public bool bottomr;
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	/// <summary>
	/// Only "Truck_back" sets the bottom-right flag; any other entering collider clears it again.
	/// </summary>
	public virtual void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name=="Truck_back")
		{
			bottomr=true;
			Truck_parked._rightbottom=true;
			Debug.Log("hii"+Truck_parked._rightbottom);
		}
		else
		{
			Truck_parked._rightbottom=false;
			bottomr=false;
		}	
	}

}

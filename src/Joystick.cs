using UnityEngine;

/// <summary>
/// The steering stick. A touch that begins on the knob takes it; while that finger stays down the knob
/// follows it inside the boundary, and it goes back to rest when the finger lifts. This object's
/// position carries the knob's offset scaled to -1..1 on each axis (0 at rest), for Joystick_speed.
/// </summary>
[System.Serializable]
public class Joystick : MonoBehaviour
{
	public GUITexture knob;
	public Boundary boundary;
	
	[System.NonSerialized]
	public static float boundary_width;
	[System.NonSerialized]
	public static float boundary_height;
	
	Rect rest;
	Vector2 start;
	int finger = -1;
	
	public void Start()
	{
		rest = knob.pixelInset;
		// JoyStickBg takes this size: the knob's travel plus the knob itself.
		boundary_width = boundary.max.x - boundary.min.x + rest.width;
		boundary_height = boundary.max.y - boundary.min.y + rest.height;
	}
	
	public void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && finger == -1 && knob.HitTest(new Vector3(touch.position.x, touch.position.y, 0)))
			{
				finger = touch.fingerId;
				start = touch.position;
			}
			if (touch.fingerId != finger)
				continue;
			
			if (touch.phase == TouchPhase.Ended)
			{
				finger = -1;
				Move(0, 0);
			}
			else
			{
				Move(Mathf.Clamp(touch.position.x - start.x, boundary.min.x, boundary.max.x),
					Mathf.Clamp(touch.position.y - start.y, boundary.min.y, boundary.max.y));
			}
		}
	}
	
	void Move(float x, float y)
	{
		Rect inset = knob.pixelInset;
		inset.x = rest.x + x;
		inset.y = rest.y + y;
		knob.pixelInset = inset;
		transform.position = new Vector3(Scale(x, boundary.min.x, boundary.max.x), Scale(y, boundary.min.y, boundary.max.y), 0);
	}
	
	float Scale(float offset, float min, float max)
	{
		if (offset > 0)
			return offset / max;
		if (offset < 0)
			return offset / -min;
		return 0;
	}
}

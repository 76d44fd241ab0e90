/*
 * Drives a truck with many wheels from touch and joystick input on each physics step. FixedUpdate
 * calls Controle, then Handbrake, then Brakelight, then spins and steers the wheel meshes to match
 * their colliders. It then reshapes this object's hinge joint limits from touches on the _Acc
 * area. Input comes through static fields: touchControl.moveCar and touchControl.handbrake,
 * Joystick_speed.speedJoystick, and Truck_parked._handbrake, which Truck_parked sets while a
 * result screen shows.
 */
using UnityEngine;

[System.Serializable]
public class Truck_contorller : MonoBehaviour {
	public WheelCollider wheel_FL;
	public WheelCollider wheel_FR;
	public WheelCollider wheel_RL1;
	public WheelCollider wheel_RL2;
	public WheelCollider wheel_RL3;
	public WheelCollider wheel_RL4;
	public WheelCollider wheel_RL1_1;
	public WheelCollider wheel_RL2_2;
	public WheelCollider wheel_RL3_3;
	public WheelCollider wheel_RL4_4;
	public WheelCollider wheel_RR1;
	public WheelCollider wheel_RR2;
	public WheelCollider wheel_RR3;
	public WheelCollider wheel_RR4;
	public WheelCollider wheel_RR1_1;
	public WheelCollider wheel_RR2_2;
	public WheelCollider wheel_RR3_3;
	public WheelCollider wheel_RR4_4;
	public Transform wheel_FL_Trans;
	public Transform wheel_FR_Trans;
	public Transform wheel_RL1_Trans;
	public Transform wheel_RL2_Trans;
	public Transform wheel_RL3_Trans;
	public Transform wheel_RL4_Trans;
	public Transform wheel_RL1_1_Trans;
	public Transform wheel_RL2_2_Trans;
	public Transform wheel_RL3_3_Trans;
	public Transform wheel_RL4_4_Trans;
	public Transform wheel_RR1_Trans;
	public Transform wheel_RR2_Trans;
	public Transform wheel_RR3_Trans;
	public Transform wheel_RR4_Trans;
	public Transform wheel_RR1_1_Trans;
	public Transform wheel_RR2_2_Trans;
	public Transform wheel_RR3_3_Trans;
	public Transform wheel_RR4_4_Trans;
	/// <summary>
	/// Motor torque per driven wheel, multiplied by touchControl.moveCar so that its sign sets the
	/// direction. The joystick branch of FixedUpdate raises it to 60, and nothing in this class
	/// lowers it again.
	/// </summary>
	public int maxtorque = 40;
	/// <summary>
	/// Body speed, as velocity magnitude in metres per second, at which the steering angle has
	/// fully narrowed from lowspeedsteerangle to highspeedsteerangle.
	/// </summary>
	public float lowestSpeedAtspeed = 30.0f;
	public float lowspeedsteerangle = 35;
	public float highspeedsteerangle = 15;
	/// <summary>
	/// Brake torque placed on the driven wheels whenever moveCar is 0, so the truck slows to a stop
	/// without input.
	/// </summary>
	public float deceleration = 40;
	/// <summary>
	/// Rounded speed in km/h taken from wheel RL1; it is negative while that wheel turns backwards.
	/// </summary>
	public float currentspeed = 0;
	public float topspeed = 50;
	/// <summary>
	/// Motor torque is cut once currentspeed falls to -maxreversespeed or lower. The joystick
	/// branch of FixedUpdate raises this field to 60.
	/// </summary>
	public float maxreversespeed = 25;
	public GameObject backLight;
	public GameObject backLight_left;
	public Material idlelightmaterial;
	public Material brakelightmaterial;
	public Material reverselightmaterial;
	/// <summary>
	/// Handbrake recomputes this on every step; while it is true, Brakelight leaves the lights as
	/// Handbrake set them.
	/// </summary>
	public bool braked = false;
	public float maxBrakeTorque = 100f;

	public Material truck_material1;
	public Material truck_material2;

	public GameObject truck_Front;
	public GameObject truck_FrontBack;
	public GameObject truck_BackBox;

	/// <summary>
	/// Touches inside this texture's screen rectangle drive the hinge joint limit changes in
	/// FixedUpdate.
	/// </summary>
	public GUITexture _Acc;

	// Use this for initialization
	public virtual void Start () {
		// Lowers the rigidbody's centre of mass to local y -0.9, which makes the body harder to
		// roll over.
		Vector3 center_s = rigidbody.centerOfMass;
		center_s.y = -0.9f;
		rigidbody.centerOfMass = center_s;

		// Values 1 and 2 apply truck_material1, and 3 and 4 apply truck_material2. Values 2 and 4
		// also hide the back box. Any other value keeps the materials already assigned.
		if(Slider.car_apply_texture == 1 || Slider.car_apply_texture == 2)
		{
			truck_Front.renderer.material = truck_material1;
			truck_FrontBack.renderer.material = truck_material1;
			truck_BackBox.renderer.material =truck_material1;
			if(Slider.car_apply_texture == 2)
			{
				truck_BackBox.active = false;
			}
		}

		if(Slider.car_apply_texture == 3 || Slider.car_apply_texture == 4)
		{
			truck_Front.renderer.material = truck_material2;
			truck_FrontBack.renderer.material = truck_material2;
			truck_BackBox.renderer.material =truck_material2;
			if(Slider.car_apply_texture == 4)
			{
				truck_BackBox.active = false;
			}
		}
	}
	
	/// <summary>
	/// The call order matters: Handbrake's full brake torque and zero motor torque overwrite what
	/// Controle just set, and Brakelight then reads the braked flag that Handbrake has updated.
	/// </summary>
	public virtual void FixedUpdate () {
		Controle();

		Handbrake();
		Brakelight();

		// Wheel Roatation

		wheel_FL_Trans.Rotate(((wheel_FL.rpm/60)*360)*Time.deltaTime ,0, 0);
		// rpm/60*360 gives degrees per second, and Time.deltaTime inside FixedUpdate gives the
		// physics step. At 60 rpm and a 0.02 s step, that is 360°/s, or 7.2° per step.
		wheel_FR_Trans.Rotate(((wheel_FR.rpm/60)*360)*Time.deltaTime ,0, 0);

		wheel_RL1_Trans.Rotate(((wheel_RL1.rpm/60)*360)*Time.deltaTime ,0, 0);
		wheel_RL2_Trans.Rotate(((wheel_RL2.rpm/60)*360)*Time.deltaTime ,0, 0);
		wheel_RL3_Trans.Rotate(((wheel_RL3.rpm/60)*360)*Time.deltaTime ,0, 0);
		wheel_RL4_Trans.Rotate(((wheel_RL4.rpm/60)*360)*Time.deltaTime ,0, 0);

		wheel_RL1_1_Trans.Rotate(((wheel_RL1_1.rpm/60)*360)*Time.deltaTime ,0, 0);
		wheel_RL2_2_Trans.Rotate(((wheel_RL2_2.rpm/60)*360)*Time.deltaTime ,0, 0);
		wheel_RL3_3_Trans.Rotate(((wheel_RL3_3.rpm/60)*360)*Time.deltaTime ,0, 0);
		wheel_RL4_4_Trans.Rotate(((wheel_RL4_4.rpm/60)*360)*Time.deltaTime ,0, 0);

		wheel_RR1_Trans.Rotate(((wheel_RR1.rpm/60)*360)*Time.deltaTime ,0, 0);
		wheel_RR2_Trans.Rotate(((wheel_RR2.rpm/60)*360)*Time.deltaTime ,0, 0);
		wheel_RR3_Trans.Rotate(((wheel_RR3.rpm/60)*360)*Time.deltaTime ,0, 0);
		wheel_RR4_Trans.Rotate(((wheel_RR4.rpm/60)*360)*Time.deltaTime ,0, 0);

		wheel_RR1_1_Trans.Rotate(((wheel_RR1_1.rpm/60)*360)*Time.deltaTime ,0, 0);
		wheel_RR2_2_Trans.Rotate(((wheel_RR2_2.rpm/60)*360)*Time.deltaTime ,0, 0);
		wheel_RR3_3_Trans.Rotate(((wheel_RR3_3.rpm/60)*360)*Time.deltaTime ,0, 0);
		wheel_RR4_4_Trans.Rotate(((wheel_RR4_4.rpm/60)*360)*Time.deltaTime ,0, 0);




		//Steering
			
		var FL_angles = wheel_FL_Trans.localEulerAngles;
		// The mesh's local yaw follows the collider's steer angle, offset by the mesh's current
		// local z angle.
		FL_angles.y = wheel_FL.steerAngle - wheel_FL_Trans.localEulerAngles.z;
		wheel_FL_Trans.localEulerAngles = FL_angles;

		var FR_angles = wheel_FR_Trans.localEulerAngles;
		FR_angles.y = wheel_FR.steerAngle - wheel_FR_Trans.localEulerAngles.z;
		wheel_FR_Trans.localEulerAngles = FR_angles;


		// moveCar -1 with a centred joystick: each touch on _Acc narrows the hinge limits toward
		// zero.
		if(touchControl.moveCar==-1 && Joystick_speed.speedJoystick==0)  // acce control code.
		{
			for(int i = 0; i < Input.touchCount; i++)
			{
				// Checks if finger is touching screen
				Touch touch = Input.GetTouch(i);	
				if(touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary)
				{
					if (_Acc.GetScreenRect().Contains(touch.position)) 
					{
						// Each touch inside the area moves min up and max down by 0.1 per step,
						// each held at 0. For example, limits of -1 and 1 close to 0 and 0 after
						// ten steps with one finger held.
						JointLimits limits = hingeJoint.limits;
						limits.min = limits.min + 0.1f;
						hingeJoint.limits = limits;

						if(hingeJoint.limits.min > 0)
						{
							limits = hingeJoint.limits;
							limits.min = 0;
							hingeJoint.limits = limits;
						}
						
						limits = hingeJoint.limits;
						limits.max = limits.max - 0.1f;
						hingeJoint.limits = limits;

						if(hingeJoint.limits.max < 0)
						{
							limits = hingeJoint.limits;
							limits.max = 0;
							hingeJoint.limits = limits;
						}
					}
					
				}
			}
			// Returning here skips both joystick branches below for this step.
			return;
		}

		// for speed_joystick control
	
		if(touchControl.moveCar==-1 && Joystick_speed.speedJoystick>0)
		{	
			// moveCar -1 with the joystick pushed positive: a touch on _Acc raises maxtorque and
			// maxreversespeed to 60 and reshapes the hinge limits.
			for(int i = 0; i < Input.touchCount; i++)
			{
				// Checks if finger is touching screen
				var touch = Input.GetTouch(i);	
				if( touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary)
				{
					if (_Acc.GetScreenRect().Contains(touch.position)) 
					{
						maxtorque=60;
						maxreversespeed=60;
						
						JointLimits limits = hingeJoint.limits;
						limits.min = limits.min + 0.1f;
						hingeJoint.limits = limits;

						// Min is pushed up by 0.1, but any result above -20 is set back to -20.
						// Max mirrors this around 20. Starting from -30 and 30, a touch gives
						// -29.9 and 29.9, so wide limits shrink 0.1 per step until they reach ±20.
						if(hingeJoint.limits.min > -20)
						{
							limits = hingeJoint.limits;
							limits.min = -20;
							hingeJoint.limits = limits;
						}
						
						limits = hingeJoint.limits;
						limits.max = limits.max - 0.1f;
						hingeJoint.limits = limits;

						if(hingeJoint.limits.max < 20)
						{
							limits = hingeJoint.limits;
							limits.max = 20;
							hingeJoint.limits = limits;
						}
					}
					
				}
			}
			return;
		}


		// With the joystick pulled negative, the limits go straight to -30 and 30, and no touch is
		// needed.
		if(touchControl.moveCar==-1 && Joystick_speed.speedJoystick<0)
		{
			JointLimits limits = hingeJoint.limits;
			limits.min = -30.0f;
			limits.max = 30.0f;
			hingeJoint.limits = limits;
		}


	
	}

	public virtual void Update () {
	
		
			
		

	}

	public virtual void Controle () {

		// Circumference times rpm gives metres per minute; ×60/1000 turns that into km/h. For
		// radius 0.5 and 100 rpm: 314.16 m/min, about 18.85 km/h, which rounds to 19.
		currentspeed = 2 * Mathf.PI * wheel_RL1.radius * wheel_RL1.rpm * 60 / 1000;
		currentspeed = Mathf.Round(currentspeed);
		// Torque is applied only while speed lies strictly inside the band from -maxreversespeed
		// to topspeed; outside it, the driven wheels get zero torque and coast.
		if( currentspeed < topspeed  &&  currentspeed > -maxreversespeed )
		{
			// Only wheels 1 and 2 of each rear group are driven; the other rear colliders get no
			// motor torque from this class.
			wheel_RL1.motorTorque = maxtorque *touchControl.moveCar;
			wheel_RL2.motorTorque = maxtorque *touchControl.moveCar;
			wheel_RL1_1.motorTorque = maxtorque *touchControl.moveCar;
			wheel_RL2_2.motorTorque = maxtorque *touchControl.moveCar;
		
			wheel_RR1.motorTorque = maxtorque *touchControl.moveCar;
			wheel_RR2.motorTorque = maxtorque *touchControl.moveCar;
			wheel_RR1_1.motorTorque = maxtorque *touchControl.moveCar;
			wheel_RR2_2.motorTorque = maxtorque *touchControl.moveCar;
		}
		else
		{
			wheel_RL1.motorTorque = 0;
			wheel_RL2.motorTorque = 0;
			wheel_RL1_1.motorTorque = 0;
			wheel_RL2_2.motorTorque = 0;

			wheel_RR1.motorTorque = 0;
			wheel_RR2.motorTorque = 0;
			wheel_RR1_1.motorTorque = 0;
			wheel_RR2_2.motorTorque = 0;
		}
		
		
		
// Steering
		var speedfactor = rigidbody.velocity.magnitude / lowestSpeedAtspeed;
		// Lerp clamps the factor to 0–1. At 15 m/s with the defaults, the factor is 0.5 and the
		// angle is 25°; at 30 m/s or more, it stays at 15°.
		var steerAngle = Mathf.Lerp( lowspeedsteerangle , highspeedsteerangle , speedfactor);

		
		// Scaling by speedJoystick keeps the front wheels straight when the joystick is centred,
		// and its sign picks the turning side.
		steerAngle=steerAngle*Joystick_speed.speedJoystick;	
		wheel_FL.steerAngle = steerAngle ;
		wheel_FR.steerAngle = steerAngle ;
 

		// Runs before Handbrake, so a handbrake in the same step replaces this torque with
		// maxBrakeTorque.
		if(touchControl.moveCar==0)
		{
		wheel_RL1.brakeTorque = deceleration;
		wheel_RL2.brakeTorque = deceleration;
		wheel_RL1_1.brakeTorque = deceleration;
		wheel_RL2_2.brakeTorque = deceleration;

		wheel_RR1.brakeTorque = deceleration;
		wheel_RR2.brakeTorque = deceleration;
		wheel_RR1_1.brakeTorque = deceleration;
		wheel_RR2_2.brakeTorque = deceleration;
		}
		else
		{
		wheel_RL1.brakeTorque = 0;
		wheel_RL2.brakeTorque = 0;
		wheel_RL1_1.brakeTorque = 0;
		wheel_RL2_2.brakeTorque = 0;

		wheel_RR1.brakeTorque = 0;
		wheel_RR2.brakeTorque = 0;
		wheel_RR1_1.brakeTorque = 0;
		wheel_RR2_2.brakeTorque = 0;
		}			

	}

	public virtual void Brakelight () {

		// Brake lights show when the input opposes the direction of travel, reverse lights when
		// moving and pushing backwards, and idle lights otherwise. No branch runs while braked, so
		// the lights chosen by Handbrake stay.
		if( currentspeed > 0  && touchControl.moveCar < 0 && braked ==false)
		{
			backLight.renderer.material = brakelightmaterial;
			backLight_left.renderer.material = brakelightmaterial;
		}
		else if( currentspeed < 0  && touchControl.moveCar > 0 && braked ==false)
		{
			backLight.renderer.material = brakelightmaterial;
			backLight_left.renderer.material = brakelightmaterial;
		}
		else if( currentspeed < 0  && touchControl.moveCar < 0 && braked ==false)
		{
			backLight.renderer.material = reverselightmaterial;
			backLight_left.renderer.material = reverselightmaterial;
		}
		else if(braked == false)
		{
			backLight.renderer.material = idlelightmaterial;
			backLight_left.renderer.material = idlelightmaterial;
		}
	}

	public virtual void Handbrake () {

		// The space/Jump button, the touch handbrake, or a result screen in Truck_parked each
		// engage the brake; braked is cleared as soon as none of them holds.
		if(Input.GetButton("Jump") || touchControl.handbrake || Truck_parked._handbrake)
			braked = true;
		else
			braked = false;
		// Sets full brake torque and removes motor torque on the driven wheels, which overrides
		// Controle for this step.
		if(braked)
		{
			wheel_RL1.brakeTorque = maxBrakeTorque;
			wheel_RL2.brakeTorque = maxBrakeTorque;
			wheel_RL1_1.brakeTorque = maxBrakeTorque;
			wheel_RL2_2.brakeTorque = maxBrakeTorque;

			wheel_RR1.brakeTorque = maxBrakeTorque ;
			wheel_RR2.brakeTorque = maxBrakeTorque;
			wheel_RR1_1.brakeTorque = maxBrakeTorque;
			wheel_RR2_2.brakeTorque = maxBrakeTorque;

			wheel_RL1.motorTorque = 0;
			wheel_RL2.motorTorque = 0; 
			wheel_RL1_1.motorTorque = 0;
			wheel_RL2_2.motorTorque = 0; 

			wheel_RR1.motorTorque = 0;
			wheel_RR2.motorTorque = 0;
			wheel_RR1_1.motorTorque = 0;
			wheel_RR2_2.motorTorque = 0;


			// Rounded speed of at least 1 km/h in either direction shows the brake lights; a truck
			// that is almost stopped shows the idle lights instead.
			if(currentspeed >=1 || currentspeed <= -1)
			{
				backLight.renderer.material = brakelightmaterial;
				backLight_left.renderer.material = brakelightmaterial;
			}
			else
			{
				backLight.renderer.material = idlelightmaterial;
				backLight_left.renderer.material = idlelightmaterial;
			}
			
			
		}

	}
}

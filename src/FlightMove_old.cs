/*
 * Drives a wheeled aircraft along a runway and then steers it in the air with rigidbody forces.
 * Holding Vertical on the ground applies motor torque to three wheels and counts runWayTimer down;
 * once it goes below zero, Update switches to flight handling, where Horizontal yaws the body and
 * Vertical turns off gravity, raises the nose and pushes it forward. OnGUI shows altitude and
 * speed.
 */
using UnityEngine;

public class FlightMove_old : MonoBehaviour {
	
	public WheelCollider wheelFL;
	public WheelCollider wheelRL;
	public WheelCollider wheelRR;
	public bool isFlightTakeOff;
	private Vector3 currentPos;
	private Vector3 currentEulerAngles;
	private bool enableLerp;
	private float currentAltitude;
	private float prevAlti;
	private bool enableOnce;
	private float currentSpeed;
	private bool onceResetVel;
	private bool reachedNormal;
	public Vector3 initialVelo = new Vector3(0,0,0);
	private float maxTorque = 1500;
	private float runWayTimer = 30f;
	// Use this for initialization
	void Start () {
		currentEulerAngles = this.rigidbody.transform.localEulerAngles;
		reachedNormal = false;
	}
	
	// Update is called once per frame
	void Update () {	

		// The timer drops 0.1 per frame while Vertical is held on the ground, so takeoff follows
		// roughly 300 such frames, sooner in real time at higher frame rates.
		if (runWayTimer < 0) {
			isFlightTakeOff = true;		
		}
		else {
			isFlightTakeOff =false;		
		}

	
		currentAltitude = this.transform.position.y;
		
		if(isFlightTakeOff){

						if (Input.GetButton ("Horizontal")) {
								float rotValue = Input.GetAxis ("Horizontal");				
				currentEulerAngles = this.rigidbody.transform.localEulerAngles;
								
					if(rotValue > 0)
								this.transform.Rotate (0.0f, 0.9f, 0.0f);						
						 else

							this.transform.Rotate (0.0f, -0.9f, 0.0f);

				// When yaw reads above 180°, the push is along the local backward axis.
				if(currentEulerAngles.y> 180)
							this.rigidbody.AddRelativeForce (-Vector3.forward * currentSpeed/10);
				else
							this.rigidbody.AddRelativeForce (Vector3.forward * currentSpeed/10);



			}
			
			if (Input.GetButton ("Vertical")) {
				// Nothing in this class turns gravity back on, so it stays off after the first
				// climb input.
				this.rigidbody.useGravity = false;

								onceResetVel = true;
								currentPos = this.transform.position;
								float normalLerpValue = 0.2f; //Normal rotation speed 


								if (currentAltitude > 220)
											normalLerpValue = 20;
								currentEulerAngles = this.rigidbody.transform.localEulerAngles;
							

								// Euler x runs 0–360; above 310 or below 60 spans 50° nose-up to
								// 60° nose-down. Subtracting 0.2 each frame raises the nose, e.g.
								// 5, 4.8 … 0, 359.8 … down to 310, where it stops.
								if(transform.localEulerAngles.x>310 || transform.localEulerAngles.x <60)
								{
									currentEulerAngles.x = this.rigidbody.transform.localEulerAngles.x - 0.2f;
									this.rigidbody.transform.localEulerAngles = currentEulerAngles;
								}
								else
								{
										this.rigidbody.transform.localEulerAngles = new Vector3(currentEulerAngles.x,currentEulerAngles.y,currentEulerAngles.z);
										currentEulerAngles = this.rigidbody.transform.localEulerAngles;
								}
				
												enableLerp = true;
												
												

												this.rigidbody.AddRelativeForce (Vector3.forward*10);

												
												currentPos = this.transform.position;
												prevAlti = currentAltitude;
												enableOnce = true;






							}
				
				else
				{
						print (enableLerp);
				}
		}

		if (!isFlightTakeOff) {
						
			if(Input.GetButton ("Vertical"))
			{

							runWayTimer = runWayTimer - 0.1f;
							
				// Three wheels get the same torque, up to 1500 at full axis.
				wheelFL.motorTorque = maxTorque * Input.GetAxis ("Vertical");
				wheelRR.motorTorque = maxTorque* Input.GetAxis ("Vertical");
				wheelRL.motorTorque = maxTorque* Input.GetAxis ("Vertical");
			}
		}

}


	public void OnGUI() {
			GUIStyle style = new GUIStyle();
			style.fontSize = 20;

					GUI.Label(new Rect(10, 10, 100, 100), currentAltitude.ToString() 	,style);
							GUI.Label (new Rect (40, 40, 100, 100), "CurrentSpeed" + currentSpeed.ToString (), style);

				}


}

/*
 * Flies an object arcade-style from keyboard axes, each scaled by force through overridable
 * properties. Update sets speed to maxSpeed and marks takeoff whenever altitude is above 190, then
 * to the Jump value while Jump is pressed; otherwise the last speed stays. FixedUpdate turns pitch
 * and turn input into small rotations and then moves the object along its forward axis.
 */
using UnityEngine;

public class FlightMove : MonoBehaviour {

	public float force = 10f;

	private float maxSpeed = 100f;
	private float maxAngleIncline = 50f;
	private float currentAlitude;
	private float currentSpeed;
	private bool isTakenOff;
	private Vector3 changeDirection;
	private float angleIncline;
	// Use this for initialization
	void Start () {
		currentAlitude = this.transform.position.y;
	}

	public virtual float horizontal
	{
		get
		{
			return Input.GetAxis("Horizontal") * force;
		}
	}

	public virtual float vertical
	{
		get
		{
			return Input.GetAxis("Vertical") * force;
		}
	}

	public virtual float takeoff
	{
		get
		{
			return Input.GetAxis("Jump") * force;
		}
	}

	void FixedUpdate () {

		print ("Y rot" + this.transform.rotation.y);

	
					
					// rotation.x is a quaternion component, not an angle; for a pure pitch ±0.5 is
					// about ±60°, where pitch input stops rotating.
					if (vertical > 0)
					{
						//nose raid for inbetween 
						if(this.transform.rotation.x >-0.5)
						{
							this.transform.Rotate (-0.2f,0f,0f);	
						}
					}
					else if(vertical < 0)
					{
						//nose raid for inbetween 
						if(this.transform.rotation.x < 0.5)
						{
							this.transform.Rotate (0.2f,0f,0f);	
						}
						
					}
						
						else if (isTakenOff) {

						if(this.transform.rotation.x < 0f)
						{
							this.transform.Rotate (0.2f,0f,0f);	
						}
					
						}


			// In FixedUpdate, Time.deltaTime is the fixed step, so speed 100 with a 0.02 s step
			// moves 2 units.
			transform.position += transform.TransformDirection(Vector3.forward) * currentSpeed * Time.deltaTime;


		if (horizontal > 0) {
			if (this.transform.rotation.y < -0.5f) {

				this.transform.Rotate (-0.7f, 1.5f, 0);
			} else {

				this.transform.Rotate (0f, 1.5f, 0.7f);
			}
				}
				else if (horizontal < 0) {

					if(this.transform.rotation.y > 0.5)
					{
						this.transform.Rotate (-0.7f, -1.5f, 0);
					}
					else
					{
						this.transform.Rotate (0f, -1.5f, -0.7f);
					}
				}
	

				}
	// Update is called once per frame
	void Update () {

		currentAlitude = this.transform.position.y;

		if (currentAlitude > 190) {
			isTakenOff = true;
			currentSpeed = maxSpeed;
				}
	
					if(takeoff > 0)
						currentSpeed = takeoff;
	

	}


	public void OnGUI() {
			GUIStyle style = new GUIStyle();
			style.fontSize = 20;
	GUI.Label(new Rect(40, 40, 100, 100), "takeoff" + takeoff.ToString() 	,style);

		}

}

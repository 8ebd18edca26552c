using UnityEngine;

public class CarStaerControl : MonoBehaviour {
	
	public float turnSpeed;


	// Use this for initialization
	void Start () {
	
		turnSpeed = 5;
	}
	
	// Update is called once per frame
	void Update () {

		
		// Only the sign of the tilt matters. Any tilt moves the car sideways at turnSpeed units
		// per second, which Start sets to 5.
		if(Input.acceleration.x > 0)
		{
			gameObject.transform.Translate(Vector3.right*turnSpeed*Time.deltaTime);
		}
		else if(Input.acceleration.x < 0)
		{
			gameObject.transform.Translate(Vector3.left*turnSpeed*Time.deltaTime);
		}
		
	
	}
}

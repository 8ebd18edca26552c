/*
 * Registers the player car with other scripts' static fields in Start, then each frame records its
 * speed and z position and keeps x inside the road edges.
 */
using UnityEngine;

public class CarSpeed : MonoBehaviour {
	
	public float currentSpeed ; 
	public float currentPos ;
	public int speed;
	static public GameObject sportCar;
	private RocketDestroy csScript;
	
	
	// Use this for initialization
	void Start () 
	{
		
		// The other scripts read these static references, so the car must register them before
		// those scripts use them.
		CamSmoothFollow.target = transform;
		TrackShifting.car = transform;
		EnemyCarControll.playerCar = gameObject;
		Shooting.car = gameObject;
		CoinDestroy.car = gameObject;
		RocketDestroy.car = gameObject;
		Button_PlayScreen.playerCar = gameObject;
		
		sportCar = gameObject;
		
		float speedinitialize = 0.98f;
		speed = (int)speedinitialize;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// Speed is the rigidbody velocity magnitude rounded to a whole number of units per second.
		currentSpeed = Mathf.Round(sportCar.rigidbody.velocity.magnitude);
		currentPos = sportCar.transform.position.z;		
		
		// Going past ±6.49 snaps x to ±6.47, just inside the limit. For example, x = -6.6 becomes
		// -6.47.
		if(sportCar.transform.position.x < -6.49f)
		{
			Vector3 tempVector = sportCar.transform.position;
			tempVector.x = -6.47f;
			sportCar.transform.position = tempVector;
		}
		else if(sportCar.transform.position.x > 6.49f)
		{
			Vector3 tempVector = sportCar.transform.position;
			tempVector.x = 6.47f;
			sportCar.transform.position = tempVector;
		}
	}
	
}

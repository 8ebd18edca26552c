using UnityEngine;

	
	/// <summary>
	/// Drives the car forward, steers it by phone tilt, and brakes it after a rocket hit. Speed and
	/// handling come from upgrade levels.
	/// </summary>
	[System.Serializable]
public class translate : MonoBehaviour {
		
	
		/// <summary>
		/// Static and shared. It is reset to 0.5 in Start and ramps toward speedLimit.
		/// </summary>
		[System.NonSerialized]
		public static float speed; //speed variable for car
		public float lastPos;
		public GameObject carBody; //car index to change the rotaion of the body
		public GameObject car; //active car

		public int activeCar;
		public float i; //speed of the car

		public GameObject shieldOnEffectCam1;
		public GameObject shieldOnEffectCam2;
		public GameObject shieldButton;
		public GameObject activeCar1;// active car refrence
		public GameObject activeCar2;
		public GameObject activeCar3;


		public float speedLimit; //max speed limit
		public int speedUpgrade;  //upgradation value
		
		public int handlingUpgrade; //upgradation value
		public float handlingLimit; //car handling

		// Use this for initialization
		public virtual void Start ()
		{
		 speed = .5f; //speed of the car


					i = speed;
				carBody.active = true; //body of the car

					// Hides both shield effects two seconds after start.
					Invoke("ShieldOnEffect",2f);

			// gets the upgraded values
			if(activeCar1.active == true){
			
			speedUpgrade =	  PlayerPrefs.GetInt("Car1_Speed");
			
			handlingUpgrade = PlayerPrefs.GetInt("Car1_Handling");

			}else if(activeCar2.active == true){
			
			speedUpgrade =	 PlayerPrefs.GetInt("Car2_Speed");
			
			handlingUpgrade = PlayerPrefs.GetInt("Car2_Handling");
			
			}else if(activeCar3.active == true){
			
			speedUpgrade =	  PlayerPrefs.GetInt("Car3_Speed");
			
			handlingUpgrade = PlayerPrefs.GetInt("Car3_Handling");
			
			}

			SetCarSpeed();
			SetCarHandling();
		}//end of start
		

		//set car speed defined in upgradation
		public virtual void SetCarSpeed (){
			
			// Levels 0 to 3 give 1.3 to 1.7, and 4 or above gives 1.85. A negative level leaves
			// speedLimit unchanged.
			if(speedUpgrade == 0){
			
				speedLimit=1.3f;
			
			}else if(speedUpgrade == 1){
			
				speedLimit=1.4f;
		
			}else if(speedUpgrade == 2){

				speedLimit=1.55f;
		
			}else if(speedUpgrade == 3){
			
				speedLimit=1.7f;
			
			}else if(speedUpgrade >= 4){
			
				speedLimit=1.85f;
			
			}//end of speedUpgrade
			
			Debug.Log("Car Speed is : "+speedLimit);
			
		}//end of SetCarSpeed
		
		//set car handling defined in upgradation
		public virtual void SetCarHandling(){
			
			// This value divides the tilt steering, so higher levels steer harder: level 0 gives
			// 2, 4 or above gives 1. A negative level leaves it unchanged.
			if(handlingUpgrade == 0){

				handlingLimit=2;
			
			}else if(handlingUpgrade == 1){

				handlingLimit=1.75f;
			
			}else if(handlingUpgrade == 2){

				handlingLimit=1.5f;

			}else if(handlingUpgrade == 3){
			
				handlingLimit=1.25f;
			
			}else if(handlingUpgrade >= 4){
			
				handlingLimit=1f;
			
			}//end of handlingUpgrade
			
			Debug.Log("Car Handling is : "+handlingLimit);
			
		}//end of SetCarhandling
		
		
	
	// Update is called once per frame
		public  virtual void Update (){
		
		if(RocketDestroy.hit == false && Button_PlayScreen.isPaused == false)
		
		{
			// Adds 0.025 per frame, so the ramp depends on frame rate; going from 0.5 to 1.3 takes
			// 32 frames.
			if(speed < speedLimit)
				speed += 0.025f;
			
			// Sideways step is tilt × speed / handlingLimit, e.g. 0.5 × 1.3 / 2 = 0.325 per frame.
			transform.Translate(Input.acceleration.x * speed / handlingLimit, 0, speed);
			lastPos = transform.position.z;
			//  clamp the body of the car
			if(Input.acceleration.x < -.1f)
				carBody.transform.localEulerAngles = new Vector3(0, 0, Mathf.LerpAngle(carBody. transform. localEulerAngles. z, -(speed*3), 6 * Time.deltaTime));
			else if(Input.acceleration.x > .1f)
				carBody.transform.localEulerAngles = new Vector3(0, 0, Mathf.LerpAngle(carBody. transform. localEulerAngles. z,(speed*3), 6 * Time.deltaTime));
			else
				carBody.transform.localEulerAngles = new Vector3(0, 0, Mathf.LerpAngle(carBody. transform. localEulerAngles. z,0, 6 * Time.deltaTime));
			
		}
		else if(Button_PlayScreen.isPaused == true){
			
			transform.Translate(0,0,0);//stop car when pause button pressed
			// While paused, z is pinned to the last z recorded while driving or braking.
			Vector3 pausedPosition = transform.position;
			pausedPosition.z = lastPos;
			transform.position = pausedPosition;
		}
		else if(RocketDestroy.hit == true){
			
			// After a hit, speed drops 0.03 per frame while positive. The stop branch runs once
			// speed is no longer positive.
			if(speed > 0){
				
				speed -= 0.03f;
				
				transform.Translate(0, 0, speed); //brake and stop gradually
				lastPos = transform.position.z;
				carBody.transform.localEulerAngles = new Vector3(Mathf.LerpAngle(carBody. transform. localEulerAngles. x,1f,6 * Time.deltaTime), 0, 0);//car  body tilt
				
			}else if( speed <= 0.01f){
				
				transform.Translate(0, 0, 0);				
				Vector3 stoppedPosition = transform.position;
				stoppedPosition.z = lastPos;
				transform.position = stoppedPosition;
				carBody.transform.localEulerAngles = new Vector3(Mathf.LerpAngle(carBody. transform. localEulerAngles. x,0,6 * Time.deltaTime),0, 0);//car body stop tilt
			}
		}
		
		// Runs in every state: y is held at 0.
		Vector3 position = transform.position;
		position.y = 0f;
		transform.position = position;
		
		// Clearing x, y and z of the quaternion leaves no rotation, so the car stays upright and
		// steering comes only from Translate.
		Quaternion rotation = transform.rotation; //car always up
		rotation.x = 0;
		transform.rotation = rotation;
		rotation = transform.rotation;
		rotation.y = 0;
		transform.rotation = rotation;
		rotation = transform.rotation;
		rotation.z = 0;
		transform.rotation = rotation;
	}
	
	
	
	//shiled on effect
	public virtual void ShieldOnEffect(){
	
		shieldOnEffectCam1.active = false;
		shieldOnEffectCam2.active = false;
		
	}

}

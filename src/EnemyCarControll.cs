/*
 * Runs the race flow. Over the first 4 seconds it shows a 3-2-1-Go countdown, then it keeps an
 * enemy car 100 units ahead of the player and weaves it sideways at random speeds. It resolves
 * RocketDestroy.hit against the shield and life bars, showing the game-over dialog 2 seconds after
 * a fatal hit. It also activates the camera chosen by Button_PlayScreen.activeCam and mutes the
 * AudioListener while the game is paused or over.
 */
using UnityEngine;

public class EnemyCarControll : MonoBehaviour {
	
	static public bool startGame;
	static public GameObject playerCar;
	public GameObject enemyCar;
	public GameObject rocket;
	public GameObject carSound1;
	public GameObject carSound2;
	public GameObject carSound3;
	public GameObject gamveOver_RestartButton;
	public GameObject gameOver_MenuButton;
	public GameObject pausedButton;
	public GameObject endGameScreen;
	public GameObject restartButton;
	public GameObject menuButton;
	public GameObject continueButton;
	public GameObject pausedScreen;
	
	/// <summary>
	/// Sideways speed factor of the enemy; rand flips its sign.
	/// </summary>
	public float val;
	public int carSound;
	/// <summary>
	/// Allows only one pending rand call from Update at a time.
	/// </summary>
	public bool check;
	public GameObject musicOnButton;
	public GameObject musicOffButton;
	public float lastPosition;
	private RocketDestroy csScript;
	public Camera cam1;
	public Camera cam2;
	static public Transform cam3;
	public Camera cam_Rotation;
	public bool soundcheck;
	public int time;
	public GameObject shieldCar1;
	public GameObject shieldCar2;
	public GameObject shieldCar3;
	public GameObject shieldOn;
	public GameObject shieldOff;
	public GameObject shieldButton;
	public RectTransform shieldBar;
	public RectTransform carLifeBar;
	public GameObject shieldText;
	public RectTransform shieldLifeBar;
	
	/// <summary>
	/// Set when a shielded hit lands while the shield bar is at 0.1 or more.
	/// </summary>
	static public bool shieldHit;
	static public bool carLifeCheck;
	public GameObject startCounter;
	/// <summary>
	/// The fatal-hit branch re-invokes GameoverDialog every frame, so this flag keeps the
	/// interstitial to one showing per scene.
	/// </summary>
	static public bool adCheck;
	// Use this for initialization
	void Start () 
	{
		startGame = false;
		shieldHit = false;
		carLifeCheck = false;
		RocketDestroy.hit = false;
		check = true;
		adCheck = false;
		soundcheck = false;
		// Pausing leaves the time scale at 0 and a restart does not reset it, so it is restored
		// here.
		Time.timeScale = 1;
		cam_Rotation.active = false;
		cam1.active = true;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		cam1.GetComponent<AudioSource>().enabled = true;
		carSound = PlayerPrefs.GetInt ("SoundCheck");
		playerCar = GameObject.FindGameObjectWithTag("maincar");
		if (PlayerPrefs.GetInt ("SoundCheck") == 0)
		{
			playerCar.transform.Find("WFXMR_ExplosiveSmoke Big").GetComponent<AudioSource>().active = false;
		}
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		if(playerCar.transform.eulerAngles.y >= 60 && playerCar.transform.eulerAngles.y <= 300)
		{
			Quaternion tempRotation = playerCar.transform.rotation;
			tempRotation.y = 0;
			playerCar.transform.rotation = tempRotation;
		}
		
		
		cam3 = playerCar.transform.Find("Main Camera3");
		// Truncated to whole seconds, so 1.7 s counts as 1.
		time = (int)Time.timeSinceLevelLoad;
		
		// Time 0–1 shows "3", 2 shows "2", 3 shows "1" and 4 shows "Go!!". The text is not updated
		// while the pause screen is open.
		if(time <= 4) 
		{
			if(pausedScreen.active != true)
			{
				if(time <= 1) 
				{    
					 GameObject.Find("Start_Count").guiText.text = "3"; 
				}
				else if(time > 1 && time <= 2) 
				{    
					GameObject.Find("Start_Count").guiText.text = "2"; 
				}
				else if(time > 2  && time <= 3) 
				{  
					GameObject.Find("Start_Count").guiText.text = "1"; 
				}
				else if(time > 3  && time <= 4) 
				{  
					GameObject.Find("Start_Count").guiText.text = "Go!!";
					shieldText.active = false;
				}
			}
		else if (pausedScreen.active == true)
		{
			shieldText.active = false;
		}
		}
		
		
		
		else if (time > 4 &&  time <= 6)
		{
			startCounter.active = false;
			startGame = true;
		}
		
		
		// Reapplied every frame, which replaces any constraints set elsewhere.
		playerCar.rigidbody.constraints = RigidbodyConstraints.FreezeRotationY;
		
		if(check == true)
		{
			Invoke("rand", 1);	
		}
		
		Vector3 tempVector = enemyCar.transform.position;
		// Keeps the enemy locked 100 units ahead of the player on z.
		tempVector.z = playerCar.transform.position.z + 100;
		enemyCar.transform.position = tempVector;
		check = false;
		
		
		// On an unshielded hit, a life bar at 0.1 or below means game over. A bar at 0 or above
		// with no lives left is forced to 0 and also ends the game. Otherwise the hit is cleared
		// and carLifeCheck is set.
		if (RocketDestroy.hit == true && shieldCar1.active == false && shieldCar2.active == false && shieldCar3.active == false)
		{
			if(carLifeBar.localScale.x <= 0.1f)
			{
				Invoke("GameoverDialog", 2);
				if (soundcheck == false ) {soundcheck = true; }
				playerCar.transform.Find("Audio").active = false;
				shieldButton.active = false;
				
			}
			
			
			else if (carLifeBar.localScale.x >= 0 && LifesScript.carLifeBarStatus == 0)
			{
				Invoke("GameoverDialog", 2);
				Vector3 lifeBarScale = carLifeBar.localScale;
				lifeBarScale.x = 0;
				carLifeBar.localScale = lifeBarScale;

				if (soundcheck == false ) {soundcheck = true; }
				playerCar.transform.Find("Audio").active = false;
				shieldButton.active = false;
			}
			else if (carLifeBar.localScale.x >= 0.1f && LifesScript.carLifeBarStatus >= 1)
			{
				RocketDestroy.hit = false;
				carLifeCheck = true;
			}
		}
		else
		{
			// A shielded hit clears the hit flag, freezes rotation and schedules SetBack 1 second
			// later.
			if (RocketDestroy.hit == true && (shieldCar1.active == true || shieldCar2.active == true || shieldCar3.active == true))
			{
				playerCar.rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
				RocketDestroy.hit = false;
				
				Invoke("SetBack", 1);
				Debug.Log ("Shiled bar value : " + shieldBar.localScale.x);
				if (shieldBar.localScale.x >= 0.1f)
				{
					shieldHit = true;
				}
				
			}
			else
			{
			
				// Past ±5.8 the enemy is clamped to ±5.75, and rand is scheduled to reverse its
				// direction.
				if ((enemyCar.transform.position.x <= -5.8f) || (enemyCar.transform.position.x >= 5.8f))
				{
					Invoke("rand", 2);
					if(enemyCar.transform.position.x <= -5.8f)
					{
						Vector3 enemyPosition = enemyCar.transform.position;
						enemyPosition.x = -5.75f;
						enemyCar.transform.position = enemyPosition;
					}
					else if(enemyCar.transform.position.x >= 5.8f)
					{
						Vector3 enemyPosition = enemyCar.transform.position;
						enemyPosition.x = 5.75f;
						enemyCar.transform.position = enemyPosition;
					}
					
				}
				
				// With val at 0.2 and 60 frames per second, the enemy moves about 0.05 units per
				// frame.
				enemyCar.transform.Translate(val*Time.deltaTime*15, 0, 0);
			}
			
		}
		
		if (shieldBar.localScale.x <= 0.1f)
		{
			shieldCar1.active = false;
			shieldCar2.active = false;
			shieldCar3.active = false;
			shieldOn.active = false;
		}
		
		
		// Only the chosen camera is set active here; CameraChange deactivates the others.
		if (Button_PlayScreen.isPaused != true && RocketDestroy.hit != true)
		{
			if (Button_PlayScreen.activeCam == 1) 
			{
				cam1.active = true;
				AudioListener.volume = 1.0f;
			}
			else if (Button_PlayScreen.activeCam == 2) 
			{
				cam2.active = true;
				AudioListener.volume = 1.0f;
			}
			else if (Button_PlayScreen.activeCam == 3)
			{
				cam3.active = true;
				AudioListener.volume = 1.0f;
			}
			cam_Rotation.active = false;
		}
		// The volume is set to 0 only if one of the cameras is active.
		if(Button_PlayScreen.isPaused == true || endGameScreen.active == true)
		{
			if (cam1.active == true) 
			{
				AudioListener.volume = 0;
			}
			else if (cam2.active == true) 
			{
				AudioListener.volume = 0;
			}
			else if (cam3.active == true)
			{
				AudioListener.volume = 0;
			}
		}
		if (Button_PlayScreen.isRestart == true)
		{
			RocketDestroy.hit = false;
			Button_PlayScreen.isRestart = false;
		}
	}
	
	/// <summary>
	/// Alternates direction. A negative val becomes 0.02 to 0.3, and zero or a positive val becomes
	/// -0.3 to -0.01, so from the default of 0 the first move is leftward.
	/// </summary>
	void rand()
	{
		
		if(val < 0)
		{
			val = Random.Range(0.02f, 0.3f);
		}
		else
		{
			val = Random.Range(-0.3f, -0.01f);
		}
		check = true;
	}
	
	/// <summary>
	/// Shows the game-over controls and the banner. The interstitial is shown only once per scene
	/// because of adCheck.
	/// </summary>
	void GameoverDialog ()
	{
		endGameScreen.active = true;
		gamveOver_RestartButton.active = true;
		gameOver_MenuButton.active = true;
		pausedButton.active = false;
		musicOnButton.active = false;
		musicOffButton.active = false;
		if (adCheck == false)
		{
			AdsManager.SharedObject().ShowAdmobInterstitial();
			adCheck = true;
		}
		AdsManager.SharedObject().ShowBanner();
	}
	
	/// <summary>
	/// Clears every rigidbody constraint; the next Update reapplies FreezeRotationY.
	/// </summary>
	void SetBack()
	{
		playerCar.rigidbody.constraints = RigidbodyConstraints.None;
	}

}

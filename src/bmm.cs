/*
 * Runs the main menu: Start seeds the SoundCheck and MusicCheck preferences with 0 when they are
 * absent and loads them into two static flags, where 0 means on and 1 means off. The sound and
 * music button handlers flip these flags and swap which button is shown. Update then calls Sound
 * and Music every frame, which apply the flags to the buttons, write them back to PlayerPrefs and
 * set the listener volume. Escape toggles a quit screen through BtnExit and BtnNo, and while that
 * screen is up Sound and Music do nothing and the listener is muted.
 */
using UnityEngine;
using UnityEngine.UI;    

	
	[System.Serializable]
public class bmm : MonoBehaviour
{
		//Game Object References
		public GameObject soundOn;
		public GameObject SoundOff;
		public bool isPaused;
		public GameObject loadingbarGameobject;



		//music
		public GameObject musicOnButton;
		public GameObject musicOffButton;
		public bool musicOnCheck;

		//Door Screen
		public GameObject quitGameScreen;

		public GameObject yesButton;
		public GameObject noButton;
		public GameObject shareButton;
		public GameObject moreButton;
		public GameObject quitButton;
		public GameObject playButton;
		public GameObject cam;
		[System.NonSerialized]
		static private int soundCheck;
		[System.NonSerialized]
		static private int musicCheck;
		public bool isQuitPressed;
		public GameObject loadingScreen;
		//This is main variable. It holds Async instance
		public AsyncOperation @async;
		public float progress;
		public bool levelIsLoading;
		public Image loadingbarFG;
		
		public Image carImage; //car loadingbar
		public float xPosition;  //position of the car on x axis
		public bool loadingBar;
		[System.NonSerialized]
		public static bool adCheck = true;
		// Use this for initialization
		public  virtual void Start ()
		{
			
	
			
			// Keeps the car image's starting x on the loading bar.
			xPosition = carImage.rectTransform.anchoredPosition.x;
			
			//car loading bar

			
			@async = null; //intialize load level Async null.
			
			isPaused = false;
			
			musicOnCheck = false;
			
			levelIsLoading = false;

			AdsManager.SharedObject().ShowBanner();
			if(adCheck){
				adCheck = false;
			}

			// A missing key is written as 0, so a first run starts with sound on.
			if(PlayerPrefs.HasKey("SoundCheck") == false){

				soundCheck = 0;
				PlayerPrefs.SetInt("SoundCheck",soundCheck);
				PlayerPrefs.Save();
				
			}else if(PlayerPrefs.HasKey("SoundCheck") == true){

				soundCheck = PlayerPrefs.GetInt("SoundCheck");

			}

			if(PlayerPrefs.HasKey("MusicCheck") == false){
				
				musicCheck = 0;
				PlayerPrefs.SetInt("MusicCheck",musicCheck);
				PlayerPrefs.Save();
				
			}else if(PlayerPrefs.HasKey("MusicCheck") == true){
				
				musicCheck = PlayerPrefs.GetInt("MusicCheck");
				
			}

			

		}

	public virtual void  Awake (){
		// Mutes at startup; AudioList lifts the mute 0.5 s later.
		AudioListener.volume=0;
		Invoke("Sound",.5f);
		Invoke("AudioList",.5f);

	}

	// Ends the start-up mute half a second in.
	public virtual void AudioList(){
		AudioListener.volume=1;
	}
		
		// Update is called once per frame
		public  virtual  void Update () {
		
		//Back Button Gameobject
		if(Input.GetKeyDown(KeyCode.Escape) && isQuitPressed ==false){

			isQuitPressed = true;
			BtnExit();		
			Debug.Log(isQuitPressed + " back button");
			
		}else if(Input.GetKeyDown(KeyCode.Escape) && isQuitPressed == true){

			isQuitPressed = false;
			BtnNo();	
			Debug.Log(isQuitPressed + " back button");
		}

		//Sound Button
		Sound();
		Music();

		// Runs after Sound in the same frame, so its volume write is the one left standing.
		if(quitGameScreen.active == true){
			AudioListener.volume=0;
		}else if(quitGameScreen.active == false){
		AudioListener.volume=1;
		}



		
	}//update

	//loading bar android
	public  virtual void BtnPlay(){
		// Shows the loading UI only; the scene load starts in LoadALevel.
		levelIsLoading = true;
		loadingbarGameobject.SetActive(true);
		loadingScreen.active = true;

	}

	public virtual void LoadALevel(){


		// Loads build index 2 in the background and keeps the operation in @async.
		@async = Application.LoadLevelAsync(2);          
	}
	
	public virtual void Sound(){

		//working
		if(soundCheck == 0 && quitGameScreen.active != true){
			soundOn.active=true;
			SoundOff.active = false;
			PlayerPrefs.SetInt("SoundCheck",soundCheck);
			AudioListener.volume=1;
		}else if(soundCheck == 1 && quitGameScreen.active != true){
			SoundOff.active=true;
			soundOn.active = false;
			PlayerPrefs.SetInt("SoundCheck",soundCheck);
			AudioListener.volume=0;
		}


	}
	
	public virtual void Music(){
		

		if(musicCheck == 0 && quitGameScreen.active != true){
			
			musicOnButton.active =true;
			musicOffButton.active = false;
			PlayerPrefs.SetInt("MusicCheck",musicCheck);
			
		}else if(musicCheck == 1 && quitGameScreen.active != true){
			
			musicOffButton.active =true;
			musicOnButton.active = false;
			PlayerPrefs.SetInt("MusicCheck",musicCheck);
			
		}
		
		
	}
	
	/// <summary>
	/// Switches sound off: the flag value 1 takes effect on the next Update through Sound.
	/// </summary>
	public virtual void BtnSound(){

		soundOn.active=false;
		SoundOff.active = true;
		isPaused = true;
		soundCheck = 1;
		
	}//btnSoundOn
	
	/// <summary>
	/// Switches sound back on with flag 0.
	/// </summary>
	public virtual void BtnSoundOff(){
		
		soundOn.active =true;
		SoundOff.active=false;
		isPaused = false;
		soundCheck = 0;
		Debug.Log("Sound ON");
		
	}
	
	//used
	public virtual  void BtnExit(){
		
		soundOn.active = false;
		SoundOff.active = false;
		shareButton.active = false;
		moreButton.active = false;
		quitButton.active = false;
		playButton.active = false;
		musicOffButton.active = false;
		musicOnButton.active = false;
		quitGameScreen.active = true;
		yesButton.active = true;
		noButton.active = true;
	}
	
	//working, quit the game
	public virtual void BtnYes(){
		
		Application.Quit();
		
	}//click on yes button
	
	//back to main menu
	public virtual  void BtnNo(){		
		
		
		shareButton.active = true;
		moreButton.active = true;
		quitButton.active = true;
		playButton.active = true;
		quitGameScreen.active = false;
		yesButton.active = false;
		noButton.active = false;					
		
		// Cleared here too, so a No click keeps the Escape toggle in step.
		isQuitPressed = false;
		
		
		
	}//click on No button
	
	//used
	public virtual void BtnShare(){
		
		SocialNetworks.ShareURL("FireStormCarRace"," https://store.example/apps/details?id=com.example.firestorm.car.race");
		
	}//btn shareeee
	
	public virtual void BtnMore(){
		
		Application.OpenURL("https://store.example/apps/developer?id=Example+Studio");
		
	}
	
	/// <summary>
	/// Turns music off: disables the camera's AudioSource and stores 1, which Music persists next
	/// frame.
	/// </summary>
	public virtual void MusicOn(){
		
		musicOffButton.active = true;
		musicOnButton.active = false;
		musicOnCheck= false;
		
		
		cam.GetComponent<AudioSource>().enabled = false;
		musicCheck = 1;
		
	}
	
	/// <summary>
	/// Turns music back on and stores 0.
	/// </summary>
	public virtual void MusicOff(){
		
		musicOnButton.active =true;
		musicOffButton.active = false;
		musicOnCheck =true;
		
		
		cam.GetComponent<AudioSource>().enabled = true;
		musicCheck = 0;
		
		
	}
}

/*
 * Runs the in-game HUD: each frame Update makes the pause and game-over panels, the music buttons,
 * the camera button, the score, gem and life displays and the shield button match the current game
 * state. The Btn*, Music*, CameraChange and Shield handlers change that state, and Update redraws
 * from it on the next frame. State is shared through static fields: RocketDestroy.hit reports a
 * rocket hit, Score.coinPoints pays for shields, and isPaused, isRestart, activeCam and playerCar
 * are read or set by EnemyCarControll and CarSpeed. BtnPaused sets Time.timeScale to 0 and
 * BtnContinue sets it back to 1, so the two must stay paired.
 */
using UnityEngine;
using System.Collections;

public class Button_PlayScreen : MonoBehaviour {
	
	public GameObject pausedScreen;
	public GameObject gameEndScreen;
	public GameObject pausedButton;
	public GameObject continueButton;
	public GameObject restartButton;
	public GameObject menuButton;
	public GameObject cam_Button;
	public GameObject shield_Button;
	public GameObject shieldOn;
	public GameObject shieldOnEffectCam1;
	public GameObject shieldOnEffectCam2;
	public GameObject shieldEffects1;
	public GameObject shieldEffects2;
	public GameObject shieldEffects3;
	public bool shieldCheck;
	public GameObject shieldNotification;
	/// <summary>
	/// Latch that lets the shield camera effect start once per activation; it is set back to true
	/// whenever shieldOn goes inactive.
	/// </summary>
	public bool shieldEffectCheck;
	public RectTransform shieldBar;
	/// <summary>
	/// BtnContinue uses this to choose which music button to show; MusicOn sets it to false and
	/// MusicOff sets it to true.
	/// </summary>
	static public bool musicOnCheck = true;
	/// <summary>
	/// CarSpeed.Start assigns this. Update looks up camera3 under it every frame, so it must be set
	/// before the first Update.
	/// </summary>
	static public GameObject playerCar;
	public GameObject musicOnButton;
	public GameObject musicOffButton;
	public GameObject cam;
	public GameObject camera1;
	public GameObject camera2;
	static public Transform camera3;
	static public bool isPaused;
	public GameObject scoreTexture;
	public GameObject gemTexture;
	public GameObject lifeBars;
	/// <summary>
	/// BtnRestart sets this flag, and EnemyCarControll.Update clears it together with
	/// RocketDestroy.hit after the reload.
	/// </summary>
	static public bool isRestart;
	/// <summary>
	/// Holds 1, 2 or 3 and is kept in step by CameraChange. It selects which camera's AudioSource
	/// the music handlers toggle and which camera EnemyCarControll activates.
	/// </summary>
	static public int activeCam;
	/// <summary>
	/// Records that Escape last paused the game, so the next Escape press resumes it.
	/// </summary>
	public bool isQuitPressed;
	/// <summary>
	/// PlayerPrefs "MusicCheck" is read again every frame: 0 shows the music-on button and 1 shows
	/// the music-off button.
	/// </summary>
	public int musicStatus;
	public int gems;
	
	

	// Use this for initialization
	void Start () {
		// Gameplay starts without a banner; BtnPaused and the game-over dialog show it again.
		AdsManager.SharedObject().HideBanner();
		
		isPaused = false;
		isRestart = false;
		pausedScreen.active = false;
		gameEndScreen.active = false;
		// Static fields keep their values across scene loads, so the camera index is reset to the
		// first camera here.
		activeCam = 1;
		shieldCheck = false;
		shieldEffectCheck = true;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (RocketDestroy.hit == true) 
		{
			shield_Button.active = false;
			shieldCheck =true;
		}
		else if (RocketDestroy.hit == false)
		{
			shieldCheck =false;
		}
		
		// While the shield is active the shield button is hidden. The camera effect is shown once
		// and cleared 2 seconds later by ShieldOnEffect. Invoke runs on scaled time, so a pause
		// delays that clear.
		if (shieldOn.active == true) 
		{
			shieldCheck = false;
			shield_Button.active = false;
			if (shieldEffectCheck == true)
			{
				shieldOnEffectCam1.active = true;
				shieldOnEffectCam2.active = true;
				shieldEffectCheck = false;
				Invoke ("ShieldOnEffect", 2);
			}
		}
		else if (shieldOn.active == false)
		{
			shield_Button.active = true;
			shieldCheck = true;
			shieldOnEffectCam1.active = false;
			shieldOnEffectCam2.active = false;
			shieldEffectCheck = true;
		}
		
		
		// Transform.Find returns null if the player car has no child with this name.
		camera3 = playerCar.transform.Find("Main Camera3");
		musicStatus = PlayerPrefs.GetInt("MusicCheck");
				
		if (musicStatus == 0)
		{
			if (pausedScreen.active != true && gameEndScreen.active != true)
			{
				musicOnButton.active = true;
				musicOffButton.active = false;
			}
		}
		if (musicStatus == 1)
		{
			if (pausedScreen.active != true && gameEndScreen.active != true)
			{	
				musicOnButton.active = false;
				musicOffButton.active = true;
			}
		}
		// When either panel is open, both music buttons are hidden, whatever the stored status
		// says.
		if (pausedScreen.active == true || gameEndScreen.active == true)
		{
			musicOnButton.active = false;
			musicOffButton.active = false;
		}
			
		
		// Escape toggles between pause and continue, but it cannot pause once the game-over screen
		// is showing.
		if (Input.GetKeyDown (KeyCode.Escape) && isQuitPressed == false && gameEndScreen.active != true) 
		{
			isQuitPressed = true;
			BtnPaused ();
		}
		else if (Input.GetKeyDown (KeyCode.Escape) && isQuitPressed == true)
		{
			isQuitPressed = false;
			BtnContinue ();
		}
		if (RocketDestroy.hit == true)
		{
			shield_Button.active = false;
		}
				
		// While paused or at game over, the HUD and the shield indicator are hidden; otherwise the
		// HUD is shown again.
		if (pausedScreen.active == true ||  gameEndScreen.active == true) 
		{
			cam_Button.active = false;
			shield_Button.active = false;
			shieldOn.active = false;
			scoreTexture.active = false;
			gemTexture.active = false;
			lifeBars.active = false;
		}
		else 
		{	
			cam_Button.active = true;
			scoreTexture.active = true;
			gemTexture.active = true;
			lifeBars.active = true;
		}
		// When not paused, any active shield effect turns shieldOn back on. This restores the
		// shield indicator after a pause switched it off.
		if(pausedScreen.active != true)
		{
			if(shieldEffects1.active == true || shieldEffects2.active == true || shieldEffects3.active == true)
			{
				shieldOn.active = true;
				shield_Button.active = false;
			}
		}
		else if(pausedScreen.active == true)
		{
			shieldOn.active = false;
		}
	}
	void ShieldOnEffect()
	{
		shieldOnEffectCam1.active = false;
		shieldOnEffectCam2.active = false;
	}
	/// <summary>
	/// Shows an interstitial ad and the banner, opens the pause panel and freezes scaled time.
	/// Update keeps running with timeScale at 0, so Escape can still resume the game.
	/// </summary>
	void BtnPaused ()
	{
		Heyzap.HZInterstitialAd.Show(); 
		AdsManager.SharedObject().ShowBanner();
		isPaused = true;
		pausedScreen.active = true;
		pausedButton.active = false;
		continueButton.active = true;
		restartButton.active = true;
		menuButton.active = true;
		musicOnButton.active = false;
		musicOffButton.active = false;
		isQuitPressed = true;
		
		Time.timeScale = 0;
	}
	/// <summary>
	/// Undoes BtnPaused. The music buttons are restored from musicOnCheck, and Update then
	/// re-derives them from PlayerPrefs.
	/// </summary>
	void BtnContinue ()
	{
		AdsManager.SharedObject().HideBanner();
		AdsManager.SharedObject().HideAdmobInterstitial();
		
		Time.timeScale = 1;
		isPaused = false;
		pausedScreen.active = false;
		pausedButton.active = true;
		continueButton.active = false;
		restartButton.active = false;
		menuButton.active = false;
		isQuitPressed = false;
		
		
		
		if (musicOnCheck == true )
		{
			musicOnButton.active = true;
			musicOffButton.active = false;
		}
		else if (musicOnCheck == false)
		{
			musicOnButton.active = false;
			musicOffButton.active = true;
		}
	}
	/// <summary>
	/// Reloads the current scene. Time.timeScale is left as it is here; EnemyCarControll.Start sets
	/// it back to 1.
	/// </summary>
	void BtnRestart ()
	{
		isRestart = true;
		AdsManager.SharedObject().HideBanner();
		AdsManager.SharedObject().HideAdmobInterstitial();
		Application.LoadLevel(Application.loadedLevel);			
	}	
	/// <summary>
	/// Time scale and the hit flag are static, so they are reset before scene 0 is loaded.
	/// </summary>
	void BtnMenu ()
	{
		Time.timeScale = 1;
		RocketDestroy.hit = false;
		AdsManager.SharedObject().HideBanner();
		AdsManager.SharedObject().HideAdmobInterstitial();
		Application.LoadLevel(0);
		
		StartCoroutine (Load());
	}
	IEnumerator Load() 
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);
    }
	/// <summary>
	/// Disables the AudioSource on cam and on the active camera, shows the off button and stores 1
	/// under MusicCheck.
	/// </summary>
	void MusicOn ()
	{
		musicOffButton.active = true;
		musicOnButton.active = false;
		musicOnCheck = false;
		cam.GetComponent<AudioSource>().enabled = false;
		if (activeCam == 1) 
		{
			camera1.GetComponent<AudioSource>().enabled = false;
		}
		else if (activeCam == 2) 
		{
			camera2.GetComponent<AudioSource>().enabled = false;
		}
		else if (activeCam == 3) 
		{
			camera3.GetComponent<AudioSource>().enabled = false;
		}
		PlayerPrefs.SetInt("MusicCheck", 1);
	}
	/// <summary>
	/// Re-enables the AudioSource on cam and on the active camera and restarts playback, then
	/// stores 0 under MusicCheck.
	/// </summary>
	void MusicOff ()
	{
		musicOnButton.active = true;
		musicOffButton.active = false;
		musicOnCheck = true;
		cam.GetComponent<AudioSource>().enabled = true;
		cam.GetComponent<AudioSource>().Play();
		if (activeCam == 1) 
		{
			camera1.GetComponent<AudioSource>().enabled = true;
			camera1.GetComponent<AudioSource>().Play();
		}
		else if (activeCam == 2) 
		{
			camera2.GetComponent<AudioSource>().enabled = true;
			camera2.GetComponent<AudioSource>().Play();
		}
		else if (activeCam == 3) 
		{
			camera3.GetComponent<AudioSource>().enabled = true;
			camera3.GetComponent<AudioSource>().Play();
		}
		PlayerPrefs.SetInt("MusicCheck", 0);
	}
	/// <summary>
	/// Cycles through the cameras 1→2→3→1, based on which one is currently active. If none is
	/// active, nothing changes.
	/// </summary>
	void CameraChange ()
	{
		if (camera1.active == true) 
		{
			camera2.active =true;
			camera1.active = false;
			camera3.active = false;
			activeCam = 2;
		}	
		else if (camera2.active == true)
		{
			camera3.active = true;
			camera1.active = false;
			camera2.active = false;
			activeCam = 3;
		}
		else if (camera3.active == true)
		{
			camera1.active = true;
			camera2.active = false;
			camera3.active = false;	
			activeCam = 1;
		}
	}
	
	/// <summary>
	/// A shield costs 200 coins. With 250 coins the player is left with 50 and the shield bar is
	/// refilled to x = 1. If the shield is already on, no coins are charged and the effects are
	/// only reactivated. Below 200 coins a notification is shown for 2 seconds.
	/// </summary>
	void Shield ()
	{
		if (Score.coinPoints >= 200)
		{
			if (shieldOn.active == false)
			{
				Score.coinPoints = Score.coinPoints -200;
				shieldCheck = false;
				Vector3 tempScale = shieldBar.localScale;
				tempScale.x = 1;
				shieldBar.localScale = tempScale;
			}
			shieldOn.active = true;
			shieldEffects1.active = true;
			shieldEffects2.active = true;
			shieldEffects3.active = true;
		}
		else if (Score.coinPoints < 200)
		{
			shieldNotification.active = true;
			Invoke ("ShieldNotifi",2);
		}
	}
	void ShieldNotifi ()
	{
		shieldNotification.active = false;
	}
}

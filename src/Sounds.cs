using UnityEngine;

/// <summary>
/// Switches the car's audio and damage components each frame from the SoundCheck pref, the pause
/// flag and the shield object.
/// </summary>
[System.Serializable]
public class Sounds : MonoBehaviour {

	public int carSound;
	public GameObject explotionSound;
	public bool explodCheck;
	public GameObject shieldOn;

	// Use this for initialization
	public virtual void Start () {

		explodCheck = false;
	
	}
	
	// Update is called once per frame
	public virtual void  Update (){

		//if pause pressed
		if(Button_PlayScreen.isPaused == true){
			transform.gameObject.transform.Find("Audio").active=false;
		}

		// SoundCheck 0 enables CarSound, and the car audio while the game is not paused and no hit
		// is set; 1 disables them; any other value changes nothing here.
		if(PlayerPrefs.GetInt("SoundCheck") == 0){
			
			if(Button_PlayScreen.isPaused == false && RocketDestroy.hit == false)
			transform.gameObject.transform.Find("Audio").active=true;
		transform.gameObject.GetComponent<CarSound>().enabled=true;
		


			if(RocketDestroy.hit==true && explodCheck==false){

				explotionSound.GetComponent<AudioSource>().active=true;
				// Set so the explosion source is activated only once; it is reset only in Start.
				explodCheck = true;
				transform.gameObject.transform.Find("Audio").active=false;
			
			}

		}else if(PlayerPrefs.GetInt("SoundCheck") == 1){

			transform.gameObject.transform.Find("Audio").active=false;
			transform.gameObject.GetComponent<CarSound>().enabled=false;
			if(RocketDestroy.hit==true)
			explotionSound.GetComponent<AudioSource>().active=false;

		}


		// CarDamage stays disabled for as long as shieldOn is active and is re-enabled every frame
		// otherwise.
		if(shieldOn.active == true){

			transform.gameObject.GetComponent<CarDamage>().enabled=false;
		
		}else if(shieldOn.active == false){

			transform.gameObject.GetComponent<CarDamage>().enabled=true;
	
		}


		
	}
}

/*
 * Turns on and plays this object's AudioSource on start when MusicCheck is 0, and turns it off
 * when MusicCheck is 1.
 */
using UnityEngine;
[System.Serializable]
public class AudioControlMenu : MonoBehaviour {
	public int musicCheck;
	void Start (){
		musicCheck = PlayerPrefs.GetInt ("MusicCheck");
		// Any other value leaves the AudioSource as it was set up.
		if(musicCheck == 0)
		{
			gameObject.GetComponent<AudioSource>().enabled=true;
			gameObject.GetComponent<AudioSource>().Play ();
		}
		else if(musicCheck == 1)
		{
			gameObject.GetComponent<AudioSource>().enabled=false;
			gameObject.GetComponent<AudioSource>().Play ();
		}
	}
	

	void Update () {
	
	}
}

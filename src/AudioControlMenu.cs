using UnityEngine;
[System.Serializable]
public class AudioControlMenu : MonoBehaviour {
	public int musicCheck;
	void Start (){
		musicCheck = PlayerPrefs.GetInt ("MusicCheck");
		// An unset key reads 0, so music plays; values other than 0 and 1 change nothing.
		if(musicCheck == 0)
		{
			((AudioSource)gameObject.GetComponent(typeof(AudioSource))).enabled=true;
			((AudioSource)gameObject.GetComponent(typeof(AudioSource))).Play ();
		}
		else if(musicCheck == 1)
		{
			((AudioSource)gameObject.GetComponent(typeof(AudioSource))).enabled=false;
			((AudioSource)gameObject.GetComponent(typeof(AudioSource))).Play ();
		}
	}
	

	void Update () {
	
	}
}

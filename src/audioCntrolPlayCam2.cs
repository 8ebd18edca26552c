using UnityEngine;

[System.Serializable]
public class audioCntrolPlayCam2 : MonoBehaviour {
	
	
	public int musicCheck;
	
	// Use this for initialization
	public virtual void  Start (){}
	
	// Update is called once per frame
	public virtual void  Update (){
		
		// Read every frame so the menu toggle applies at once. A missing key reads 0, which
		// enables this AudioSource.
		musicCheck = PlayerPrefs.GetInt( "MusicCheck");
		
		if(musicCheck == 0){
			//play audio
			gameObject.GetComponent<AudioSource>().enabled=true;
			
		}else if(musicCheck == 1){
			//stop audio
			gameObject.GetComponent<AudioSource>().enabled=false;
		}
	}
}

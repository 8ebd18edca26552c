/*
 * Plays the sound-init animation on start when the saved MusicCheck preference is 0, and stops it
 * when it is 1.
 */
using UnityEngine;
[System.Serializable]
public class AminationControl : MonoBehaviour {
	
	public int musicCheck;
	void Start	()
	{
		musicCheck = PlayerPrefs.GetInt ("MusicCheck");
		if(musicCheck==0)
			animation.Play("soundInitAnimation");
		else if(musicCheck==1)
			animation.Stop("soundInitAnimation");
	}
	void Soundss()
	{
		gameObject.GetComponent<AudioSource>().Play();
	}
}

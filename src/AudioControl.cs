/*
 * Sets this object's audio volume on start from SoundCheck: 1 mutes it, and 0 gives 0.11.
 */
using UnityEngine;
[System.Serializable]
public class AudioControl : MonoBehaviour {

	void Start	()
	{
		if(PlayerPrefs.GetInt("SoundCheck") == 1)
		{
			audio.volume=0;
		}
		else if(PlayerPrefs.GetInt("SoundCheck") == 0)
		{
			audio.volume=0.11f;
		}	
	}
}

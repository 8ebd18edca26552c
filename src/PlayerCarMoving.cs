/*
 * Each frame moves the player car one unit along its local z axis, pins its world x to 0, and
 * shows or hides its Audio child from the SoundCheck preference.
 */
using UnityEngine;

[System.Serializable]
public class PlayerCarMoving : MonoBehaviour {

	public	GameObject playerCar;
	public int soundCheck = 0;
	
	public virtual void Start () 
	{

	}
	
	public virtual void  Update (){
		
		playerCar.transform.Translate(0,0,1);
		playerCar.transform.position = new Vector3(0, playerCar.transform.position.y, playerCar.transform.position.z);

		soundCheck = PlayerPrefs.GetInt ("SoundCheck");
		if (soundCheck == 0) 
		{
			playerCar.transform.Find("Audio").active = true;
		} 
		else if (soundCheck == 1) 
		{
			playerCar.transform.Find("Audio").active = false;
		}
	}
}

/*
 * Each frame pins the enemy car to x = 0 and keeps it a fixed 35 units ahead of the player car on
 * z, then shows or hides its Audio child from the stored SoundCheck preference.
 */
using UnityEngine;

[System.Serializable]
public class EnemyCarMoving : MonoBehaviour {

	public GameObject enemyCar;
	public GameObject playerCar;
	public int soundCheck = 0;
	public float z;
	
	public virtual void Start () {
	}
	
	public virtual void Update ()
	{
		enemyCar.transform.position = new Vector3 (0, enemyCar.transform.position.y, enemyCar.transform.position.z);
		// Example: a player at z = 100 puts the enemy at z = 135.
		float zDistance = playerCar.transform.position.z + 35;
		enemyCar.transform.position = new Vector3(enemyCar.transform.position.x, enemyCar.transform.position.y, zDistance);
		
		soundCheck = PlayerPrefs.GetInt ("SoundCheck");
		if (soundCheck == 0) 
		{
			enemyCar.transform.Find ("Audio").active = true;
		} 
		else if (soundCheck == 1) 
		{
			enemyCar.transform.Find ("Audio").active = false;
		}

	}
	

}

/*
 * Spawns coins ahead of the car as it moves forward, and adds 10 to Score.coinPoints each time an
 * object tagged "car" enters this trigger.
 */
using UnityEngine;

public class CoinCollector : MonoBehaviour {
	
	public AudioClip coinSound;
	public GameObject Coins;
	public GameObject car;
	public float z;
	public float lastPos;
	public float coinPos;
	public float check;
	public float totalCoins;
	public int carSound;

	// Use this for initialization
	void Start () 
	{
		
		coinPos = 191;
		z = 0;
		
		Vector3 tempRotation = Coins.transform.eulerAngles;
		tempRotation.z = 180;
		Coins.transform.eulerAngles = tempRotation;
		
		lastPos = car.transform.position.z;
		// The running coin total starts from the saved "TotalCoins" value.
		Score.coinPoints = PlayerPrefs.GetInt ("TotalCoins");
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		z = car.transform.position.z;
		carSound = PlayerPrefs.GetInt ("SoundCheck");
		// With the car at z 0 and lastPos 0, a coin spawns at z 80 and lastPos becomes 50. The
		// next coin spawns when the car reaches z 50, at z 130.
		if (z >= lastPos)
		{
			GameObject coin = (GameObject)Instantiate(Coins,
											new Vector3(Random.Range(-4.5f, 4.5f), 0.68f,  z+80),
											transform.rotation);
			
			Vector3 tempRotation = coin.transform.eulerAngles;
			tempRotation.z += 180;
			coin.transform.eulerAngles = tempRotation;
			
			
			
			lastPos = z + 50;
		}
		
	}

	void OnTriggerEnter (Collider info)
	{
		if (info.tag == "car")
		{
			// A SoundCheck value of 0 means sound is on.
			if (PlayerPrefs.GetInt ("SoundCheck") == 0)
			{
				AudioSource.PlayClipAtPoint(coinSound, transform.position);
			}
			Score.coinPoints = Score.coinPoints +10;
			Destroy(info.collider.gameObject);
			check = 1;
			totalCoins = totalCoins +1;
		}
	}
}

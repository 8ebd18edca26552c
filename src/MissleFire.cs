/*
 * Spawns missiles ahead of the car by score tier. Each time the car's z reaches lastPos, missiles
 * appear ahead of it and lastPos moves minDistance past the car. Scores from 1200 to 4999 spawn
 * nothing.
 */
using UnityEngine;

[System.Serializable]
public class MissleFire : MonoBehaviour {
	public float lastPos;
	public float z;
	public float misslePos;
	public GameObject car;
	public GameObject misslePrefab;
	public GameObject missleRocket;
	public int minDistance;
	
	public virtual void Start () {
		misslePos = 600;
		z = 0;
		lastPos = car.transform.position.z;
		minDistance = 350;
	}
	
	public virtual void Update () {
		if (EnemyCarControll.startGame)
		{
			//ONE MISSSLE
			if (Score.totalPoints >= 1000 && Score.totalPoints < 1200)
			{
				z = car.transform.position.z;
				// Example: with the car at z 500 and lastPos 500, a missile spawns at z 600 and
				// lastPos becomes 850.
				if (!(z < lastPos))
				{
					Instantiate(misslePrefab, new Vector3(Random.Range(-6.5f, 6.5f), 0.2f, z + 100), transform.rotation);
					lastPos = z + minDistance;
				}
			}
			else if (Score.totalPoints >= 5000 && Score.totalPoints < 15000)
			{
				if (Score.totalPoints >= 8000)
				{
					// Nothing resets it, so the 250 spacing stays for this component once reached.
					minDistance = 250;
				}
				
				z = car.transform.position.z;
				if (!(z < lastPos))
				{
					Instantiate(misslePrefab, new Vector3(Random.Range(-6.5f, 6.5f), 0.2f, z + 80), transform.rotation);
					lastPos = z + minDistance;
				}
			}
			else if (Score.totalPoints >= 15000)
			{
				z = car.transform.position.z;
				if (!(z < lastPos))
				{
					// Two missiles, one on each side of x 0.5, so both halves of the span are
					// covered.
					Instantiate(misslePrefab, new Vector3(Random.Range(-6.5f, 0.5f), 0.2f, z + 80), transform.rotation);
					Instantiate(misslePrefab, new Vector3(Random.Range(0.5f, 6.5f), 0.2f, z + 80), transform.rotation);
					lastPos = z + minDistance;
				}
			}
		}
	}
	
	public virtual void OnTriggerEnter (Collider info) {
	}
	
	public virtual void Main () {
	}
}

/*
 * Moves the helicopter toward negative z each unpaused frame. Once it falls 120 behind the enemy
 * jeep, it is moved 450 ahead and heliMove is raised for the shooter.
 */
using UnityEngine;

[System.Serializable]
public class HeliMovement : MonoBehaviour {
	[System.NonSerialized]
	public static bool heliMove = false;
	public GameObject enemyJeep;
	
	public virtual void Start () {
		heliMove = false;
	}
	
	public virtual void Update () {
		if (!Button_PlayScreen.isPaused)
		{			
			if (!RocketDestroy.hit)
			{
				transform.Translate(0, 0, -3);
			}	

			// Example: with the jeep at z 1000, a helicopter at 879 is below 880, so it jumps to
			// 1329.
			if (!(transform.position.z >= enemyJeep.transform.position.z - 120))
			{
				Vector3 pos = transform.position;
				pos.z = transform.position.z + 450;
				transform.position = pos;
				heliMove = true;
			}
		}
	}
	
	public virtual void Main () {
	}
}

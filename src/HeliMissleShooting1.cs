/*
 * Fires once per helicopter pass. When HeliMovement raises heliMove, this clears it and one second
 * later spawns a rocket just below itself and a target copy ahead and below.
 */
using UnityEngine;

[System.Serializable]
public class HeliMissleShooting1 : MonoBehaviour {
	public GameObject rocket1;
	public GameObject target;
	
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		
		if (EnemyCarControll.startGame)
		{
			if (HeliMovement.heliMove == true)
			{
				HeliMovement.heliMove = false;
				Invoke("Shoot", 1);
				Invoke("Target", 1);
			}
			rocket1.transform.LookAt(target.transform.position);
		}
	}
	
	public virtual void Shoot () {
		Instantiate(rocket1, transform.position + new Vector3(0, -1.5f, 0), transform.rotation);
	}
	
	public virtual void Target () {
		// Random.Range with int arguments excludes its maximum, so the x offset is a whole number
		// from -6 to 5.
		Instantiate(target, transform.position + new Vector3(Random.Range(-6, 6), -20, -110), transform.rotation);
	}
	
	public virtual void Main () {
	}
}

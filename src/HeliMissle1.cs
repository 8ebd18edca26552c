/*
 * Turns a missile toward the object tagged HeliMissle1 at start and flies it forward. Its
 * explosion object is switched on when it drops to height 3.15 or below, or when it hits the main
 * car.
 */
using UnityEngine;

[System.Serializable]
public class HeliMissle1 : MonoBehaviour {
	public GameObject bomb;
	public bool heliBombHit;
	public GameObject explotion;
	
	public virtual void Start () {
		heliBombHit = false;
		bomb = GameObject.FindGameObjectWithTag("HeliMissle1");
		transform.LookAt(bomb.transform.position);
	}
	
	public virtual void Update () {
		if (!heliBombHit)
		{
			transform.Translate(Vector3.forward * translate.speed * (100 * Time.deltaTime));
		}
		if (!(gameObject.transform.position.y > 3.15f))
		{
			explotion.active = true;
		}
	}
	
	public virtual void OnCollisionEnter (Collision col) {
		if (col.gameObject.tag == "maincar")
		{
			print("Heli bomb Hitted");
			heliBombHit = true;
			// Shared flag: HeliMovement stops moving the helicopter once this is set.
			RocketDestroy.hit = true;
			explotion.active = true;
			Destroy(gameObject);
		}
	}
	
	public virtual void Main () {
	}
}

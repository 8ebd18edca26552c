/*
 * Flies a missile forward each frame until it hits the main car. On that hit it sets the shared
 * hit flag, shows its explosion and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class Missle : MonoBehaviour {
	public GameObject bomb;
	public bool bombHit;
	public GameObject explotion;
	
	public virtual void Start () {
		bombHit = false;
	}
	
	public virtual void Update () {
		if (!bombHit)
		{
			// Step is per frame and not scaled by deltaTime.
			transform.Translate(Vector3.forward * translate.speed * 0.8f);
		}
		if (!(gameObject.transform.position.y > 3.15f))
		{
			explotion.active = true;
		}
	}
	
	public virtual void OnCollisionEnter (Collision col) {
		if (col.gameObject.tag == "maincar")
		{
			print("bombHitted");
			bombHit = true;
			RocketDestroy.hit = true;
			explotion.active = true;
			Destroy(gameObject);
		}
	}
	
	public virtual void Main () {
	}
}

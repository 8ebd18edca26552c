using UnityEngine;

/// <summary>
/// The rocket that Shooting fires: it flies along its heading, raises the shared hit flag when it
/// touches the player car, and goes once it is behind the car.
/// </summary>
[System.Serializable]
public class RocketDestroy : MonoBehaviour {

	static public bool hit;
	static public GameObject car;

	public virtual void Update () {
		transform.Translate(0, 0, 120 * Time.deltaTime);
		if (transform.position.z < car.transform.position.z - 10)
			Destroy(gameObject);
	}

	public virtual void OnCollisionEnter (Collision col) {
		if (col.gameObject.tag == "maincar")
		{
			hit = true;
			Destroy(gameObject);
		}
	}
}

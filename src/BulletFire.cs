using UnityEngine;

/// <summary>
/// The bullet that BulletShooting fires: it flies along its heading and raises bulletHit, which
/// LifesScript reads and clears, when it touches the player car.
/// </summary>
[System.Serializable]
public class BulletFire : MonoBehaviour {

	static public bool bulletHit;

	public virtual void Update () {
		transform.Translate(0, 0, 180 * Time.deltaTime);
	}

	public virtual void OnCollisionEnter (Collision col) {
		if (col.gameObject.tag == "maincar")
		{
			bulletHit = true;
			Destroy(gameObject);
		}
	}
}

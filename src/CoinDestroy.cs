using UnityEngine;

/// <summary>
/// Removes a coin once the player car has passed it.
/// </summary>
[System.Serializable]
public class CoinDestroy : MonoBehaviour {

	static public GameObject car;

	public virtual void Update () {
		if (car.transform.position.z > transform.position.z + 10)
			Destroy(gameObject);
	}
}

using UnityEngine;

public class CamRotate : MonoBehaviour {
	public GameObject playerCar;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Orbits half a degree per frame around the car, so the spin speed depends on frame rate.
		gameObject.transform.RotateAround(playerCar.transform.position, Vector3.up, 0.5f);
	}
}

using UnityEngine;
[System.Serializable]
public class BladeRotation : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Scaled by frame time: 1500 degrees per second about Y, over four turns.
		transform.Rotate(0, Time.deltaTime* 1500, 0);
	}
}

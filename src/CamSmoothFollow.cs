using UnityEngine;

/// <summary>
/// Follows the car that CarSpeed hands over, keeping the offset the camera had at start.
/// </summary>
[System.Serializable]
public class CamSmoothFollow : MonoBehaviour {

	static public Transform target;
	public Vector3 offset;

	public virtual void Start () {
		offset = transform.position - target.position;
	}

	public virtual void LateUpdate () {
		transform.position = target.position + offset;
	}
}

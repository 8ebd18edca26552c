/*
 * Moves the object forward each frame until Stop halts it and puts its z at -400.
 */
using UnityEngine;

[System.Serializable]
public class F16Movement : MonoBehaviour {
	public bool check;
	public GameObject car;
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		
		if (!check)
		{
			transform.Translate(0, 0, 7);
		}
		
		// Queued again every frame, so Stop first runs five seconds after the first Update and
		// sets check.
		Invoke("Stop", 5);
		
	}
	
	public virtual void Stop () {
		
		check = true;
		
		Vector3 pos = transform.position;
		pos.z = -400;
		transform.position = pos;
	}
	
	public virtual void Main () {
	}
}

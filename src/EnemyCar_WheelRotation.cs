/*
 * Spins the object about its local x axis by 20 degrees every physics step, starting from zero
 * rotation and unit scale.
 */
using UnityEngine;

[System.Serializable]
public class EnemyCar_WheelRotation : MonoBehaviour {
	
	public Vector3 rot;
	
	public virtual void Start () 
	{
		rot = Vector3.zero;
		transform.localScale = new Vector3(1,1,1);
		
	}

	public virtual void FixedUpdate () 
	{
		rot.x = rot.x + 20;
		rot.y = 0;
		rot.z = 0;
		transform.localEulerAngles = rot;
		
	}

}

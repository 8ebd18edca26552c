using UnityEngine;
[System.Serializable]
public class CarWheelRotation : MonoBehaviour {
	public Vector3 rot;
	
	// Use this for initialization
	void Start () {
		rot=Vector3.zero;
		transform.localScale=new Vector3(1,1,1);
	}
	
	// Update is called once per frame
	void  FixedUpdate (){
		// 20 degrees per physics step is 1000 per second at the default 0.02s step.
		rot.x+=20;
		rot.y = 0;
		rot.z = 0;
		transform.localEulerAngles = rot;
	}
}

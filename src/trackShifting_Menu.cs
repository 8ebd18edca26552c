using UnityEngine;

[System.Serializable]
public class trackShifting_Menu : MonoBehaviour {

	public Transform car;
	
	// Use this for initialization
		public virtual void Start (){}

	// Update is called once per frame
	public virtual void Update () {
		
		// Uses a 600-unit threshold with the same 704 jump, e.g. a piece at z 0 moves when the car
		// reaches 600.
		if(car.position.z >= transform.position.z + 600){
			
			Vector3 position = transform.position;
			position.z = transform.position.z + 704;
			transform.position = position;
			
		}
		
	}
}

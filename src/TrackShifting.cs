using UnityEngine;

[System.Serializable]
public class TrackShifting : MonoBehaviour {

	[System.NonSerialized]
	 public static Transform car;

	// Use this for initialization
	public virtual void Start () {
		
		
	}
	
	// Update is called once per frame
	public virtual void  Update (){

		// car is static and must be assigned before the first Update. Once the car is 300 units
		// past this piece, the piece jumps 704 ahead, e.g. z 0 to 704.
		if(car.position.z >= transform.position.z + 300){
			
			Vector3 position = transform.position;
			position.z = transform.position.z + 704;
			transform.position = position;
			
		}

		
	}
}

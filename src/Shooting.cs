/*
 * Aims this object at the static car each frame and, once EnemyCarControll.startGame is set, fires
 * rockets 1.5 units below it.
 */
using UnityEngine;

[System.Serializable]
public class Shooting : MonoBehaviour {

	public GameObject rocket;
	static public GameObject car;

	public virtual void  Start (){
		// Integer Random.Range excludes its upper bound, so the first shot comes after 5 seconds
		// and the repeat interval is 2, 3 or 4 seconds, fixed for the object's lifetime.
		InvokeRepeating("Shoot",5,Random.Range(2,5));
}
	
	public virtual void  Update (){
	this.transform.LookAt(car.transform.position);
}
	
	public virtual void  Shoot (){
		if(EnemyCarControll.startGame)
			Instantiate(rocket,transform.position + new Vector3(0,-1.5f,0),transform.rotation);
}
	
}

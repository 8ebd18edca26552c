/*
 * Fires copies of the bullet on a timer while RocketDestroy.hit is false, and holds this object's
 * height at 0.4 every frame.
 */
using UnityEngine;
[System.Serializable]
public class BulletShooting : MonoBehaviour {

	public GameObject bullet;
	[System.NonSerialized]
	public static GameObject car; 
	
	// Use this for initialization
	void Start () 
	{
		// The repeat interval is picked once, between 0.2 and 0.5 seconds.
		InvokeRepeating("Shoot",0.5f,Random.Range(0.2f, 0.5f));  

	}

	void Update (){
		float minh=0.4f;
		var v = transform.position;
		v.y = minh;
		transform.position = v;
	}

	void  Shoot() 
	{
		if(RocketDestroy.hit==false)
			GameObject.Instantiate(bullet,transform.position + new Vector3(0,0.4f,0),transform.rotation);
	}
}

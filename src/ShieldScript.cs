/*
 * Stores a shieldType number; its Start and Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class ShieldScript : MonoBehaviour {

	public	int	shieldType = 0;
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
	}
}

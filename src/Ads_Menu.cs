/*
 * Shows the loading bar object five seconds after the scene starts.
 */
using System;
using UnityEngine;

[Serializable]
public class Ads_Menu : MonoBehaviour
{
	public GameObject loadingbarGameobject;

	public virtual void Start()
	{
		// The method is called by its name string, so renaming startScene breaks this call.
		this.Invoke("startScene", 5);
	}

	public virtual void startScene()
	{
		this.loadingbarGameobject.SetActive(true);
	}

	public virtual void Main()
	{
	}
}

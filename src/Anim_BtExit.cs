/*
 * Plays the "quitBt" clip on the attached legacy Animation component whenever PlayAnim is called.
 */
using System;
using UnityEngine;

[Serializable]
public class Anim_BtExit : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void PlayAnim()
	{
		this.animation.Play("quitBt");
	}

	public virtual void Main()
	{
	}
}

/*
 * Drives an enemy car forward each frame while EnemyCarControll.startGame is set and
 * Button_PlayScreen.isPaused is not. It places itself 200 units ahead of emenyCar1, keeps x near
 * -6 to 6, and re-places itself once it trails by 150. Two backward rays from its front corners
 * separate it sideways from emenyCar1 when they hit an "enemy"-tagged object.
 */
using System;
using UnityEngine;

[Serializable]
public class EmenyCar2Movement : MonoBehaviour
{
	public GameObject emenyCar1;

	public float emenyCarPosition;

	public bool positionCheck;

	public RaycastHit Hit1;

	public RaycastHit Hit2;

	public EmenyCar2Movement()
	{
	}

	public void Start()
	{
		// Setting this makes the first running Update place the car ahead of emenyCar1.
		positionCheck = true;
	}

	public void Update()
	{
		if (EnemyCarControll.startGame && !Button_PlayScreen.isPaused)
		{
			if (positionCheck)
			{
				// Respawn 200 units ahead of car 1. This runs again once this car falls more than
				// 150 behind.
				// Vector3 is a struct, so the position is copied, edited and written back.
				Vector3 position = transform.position;
				position.z = emenyCar1.transform.position.z + 200f;
				transform.position = position;
				position = transform.position;
				// The int overload excludes its maximum, so x becomes a whole number from -6 to 5.
				position.x = UnityEngine.Random.Range(-6, 6);
				transform.position = position;
				positionCheck = false;
			}
			// Only x beyond 6.1 either way is snapped back to 6, so values between 6 and 6.1 stay.
			if (transform.position.x <= -6.1f)
			{
				Vector3 position = transform.position;
				position.x = -6;
				transform.position = position;
			}
			else if (transform.position.x >= 6.1f)
			{
				Vector3 position = transform.position;
				position.x = 6;
				transform.position = position;
			}
			if (!RocketDestroy.hit)
			{
				// This moves 1.5 units along local z per frame, so speed depends on frame rate.
				transform.Translate(0f, 0f, 1.5f);
			}
			if (transform.position.z < emenyCar1.transform.position.z - 150f && !RocketDestroy.hit)
			{
				positionCheck = true;
			}
			Debug.DrawRay(transform.position + new Vector3(1.8f, 0f, 2.5f), -Vector3.forward * 100f, Color.green);
			// This ray starts at the right front corner (x+1.8, z+2.5) and points toward -z. On an
			// "enemy" hit, emenyCar1 moves +0.2 and this car -0.2 in x, whatever object was hit.
			if (Physics.Raycast(transform.position + new Vector3(1.8f, 0f, 2.5f), -Vector3.forward, out Hit1, 100f))
			{
				Debug.DrawRay(transform.position + new Vector3(1.8f, 0f, 2.5f), -Vector3.forward * 100f, Color.red);
				if (Hit1.collider.gameObject.tag == "enemy")
				{
					Vector3 enemyPosition = emenyCar1.transform.position;
					enemyPosition.x += 0.2f;
					emenyCar1.transform.position = enemyPosition;
					Vector3 position = transform.position;
					position.x -= 0.2f;
					transform.position = position;
				}
			}
			Debug.DrawRay(transform.position + new Vector3(-1.8f, 0f, 2.5f), -Vector3.forward * 100f, Color.green);
			// This mirrors the right-side ray from x-1.8, with the pushes reversed.
			if (Physics.Raycast(transform.position + new Vector3(-1.8f, 0f, 2.5f), -Vector3.forward, out Hit2, 100f))
			{
				Debug.DrawRay(transform.position + new Vector3(-1.8f, 0f, 2.5f), -Vector3.forward * 100f, Color.red);
				if (Hit2.collider.gameObject.tag == "enemy")
				{
					Vector3 enemyPosition = emenyCar1.transform.position;
					enemyPosition.x -= 0.2f;
					emenyCar1.transform.position = enemyPosition;
					Vector3 position = transform.position;
					position.x += 0.2f;
					transform.position = position;
				}
			}
		}
	}
}

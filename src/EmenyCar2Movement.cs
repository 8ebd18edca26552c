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
				float num = emenyCar1.transform.position.z + 200f;
				// Vector3 is a struct, so the position is copied, edited and written back.
				Vector3 position = transform.position;
				float single = (position.z = num);
				Vector3 vector3 = (transform.position = position);
				// The int overload excludes its upper bound, so respawn x runs from -6 to 5 and is
				// never 6.
				int num1 = UnityEngine.Random.Range(-6, 6);
				Vector3 position1 = transform.position;
				float single1 = (position1.x = num1);
				Vector3 vector31 = (transform.position = position1);
				positionCheck = false;
			}
			// Only drift past 6.1 snaps back; an x between 6 and 6.1 is left as it is.
			if (transform.position.x <= -6.1f)
			{
				int num2 = -6;
				Vector3 position2 = transform.position;
				float single2 = (position2.x = num2);
				Vector3 vector32 = (transform.position = position2);
			}
			else if (transform.position.x >= 6.1f)
			{
				int num3 = 6;
				Vector3 position3 = transform.position;
				float single3 = (position3.x = num3);
				Vector3 vector33 = (transform.position = position3);
			}
			if (!RocketDestroy.hit)
			{
				// This moves a fixed step in local space each frame, so speed follows the frame
				// rate.
				transform.Translate(0f, 0f, 1.5f);
			}
			if (transform.position.z < emenyCar1.transform.position.z - 150f && !RocketDestroy.hit)
			{
				positionCheck = true;
			}
			Debug.DrawRay(transform.position + new Vector3(1.8f, 0f, 2.5f), -Vector3.forward * 100f, Color.green);
			// The ray starts 1.8 right and 2.5 ahead and reaches 100 back. An enemy there pushes
			// the two cars 0.2 apart each frame.
			if (Physics.Raycast(transform.position + new Vector3(1.8f, 0f, 2.5f), -Vector3.forward, out Hit1, 100f))
			{
				Debug.DrawRay(transform.position + new Vector3(1.8f, 0f, 2.5f), -Vector3.forward * 100f, Color.red);
				if (Hit1.collider.gameObject.tag == "enemy")
				{
					float single4 = emenyCar1.transform.position.x + 0.2f;
					Vector3 vector34 = emenyCar1.transform.position;
					float single5 = (vector34.x = single4);
					Vector3 vector35 = (emenyCar1.transform.position = vector34);
					float single6 = transform.position.x - 0.2f;
					Vector3 position4 = transform.position;
					float single7 = (position4.x = single6);
					Vector3 vector36 = (transform.position = position4);
				}
			}
			Debug.DrawRay(transform.position + new Vector3(-1.8f, 0f, 2.5f), -Vector3.forward * 100f, Color.green);
			if (Physics.Raycast(transform.position + new Vector3(-1.8f, 0f, 2.5f), -Vector3.forward, out Hit2, 100f))
			{
				Debug.DrawRay(transform.position + new Vector3(-1.8f, 0f, 2.5f), -Vector3.forward * 100f, Color.red);
				if (Hit2.collider.gameObject.tag == "enemy")
				{
					float single8 = emenyCar1.transform.position.x - 0.2f;
					Vector3 vector37 = emenyCar1.transform.position;
					float single9 = (vector37.x = single8);
					Vector3 vector38 = (emenyCar1.transform.position = vector37);
					float single10 = transform.position.x + 0.2f;
					Vector3 vector39 = transform.position;
					float single11 = (vector39.x = single10);
					Vector3 vector310 = (transform.position = vector39);
				}
			}
		}
	}
}

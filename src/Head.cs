/*
 * On a collision with an object named "AS_Bullet(Clone)", sets the static head flag and
 * AS_Bullet.counterHead to 1.
 */
using UnityEngine;

public class Head : MonoBehaviour
{
	public static bool head;

	// Use this for initialization
	void Start ()
	{
		head = false;
	}

	void OnCollisionEnter (Collision col)
	{
		print (col.gameObject.name);
		if (col.gameObject.name == "AS_Bullet(Clone)") {
			head = true;
			print ("Head" + head);
			AS_Bullet.counterHead = 1;
		}
	}
}

using UnityEngine;

public class WeaponModelRotate1 : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	// Turns one degree per frame about Y, so the speed follows the frame rate.
	transform.Rotate (new Vector3 (0, -1, 0));

	}
}

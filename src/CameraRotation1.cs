using UnityEngine;

public class CameraRotation1 : MonoBehaviour {

	public GameObject target;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	transform.LookAt(target.transform);
	// Orbits the target about world up at 15 degrees per scaled second.
	transform.RotateAround(target.transform.position, Vector3.up,Time.deltaTime*15.0f);
	}
}

using UnityEngine;

public class WheelsMotion : MonoBehaviour {

	public GameObject FL_wheel;
	public GameObject FR_wheel;
	public GameObject RR_wheel;
	public GameObject RL_wheel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		FL_wheel.transform.Rotate (-86.88f, 0, 0);
		FR_wheel.transform.Rotate (-86.88f, 0, 0);
		RR_wheel.transform.Rotate (137.3f, 0, 0);
		RL_wheel.transform.Rotate (137.3f, 0, 0);
	}
}

using UnityEngine;

public class WheelsMotion1 : MonoBehaviour {

	public GameObject FL_wheel;
	public GameObject FR_wheel;
	public GameObject RR_wheel;
	public GameObject RL_wheel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	
		// Fixed degrees per frame, not scaled by deltaTime. Front and rear wheels turn opposite
		// ways at different rates.
		FL_wheel.transform.Rotate (-86.88f, 0, 0);
		FR_wheel.transform.Rotate (-86.88f, 0, 0);
		RR_wheel.transform.Rotate (137.3f, 0, 0);
		RL_wheel.transform.Rotate (137.3f, 0, 0);
	}
}

using UnityEngine;

public class region1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "Jeep")
		{
			Alert.region1 = true;
			print ("Region 1 :" + Alert.region1);
		}
	}
}

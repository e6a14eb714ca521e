using UnityEngine;

public class region3Level1 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	
	void OnCollisionEnter(Collision collision)
	{
		
		
		if (collision.gameObject.tag=="Jeep") {
			Alert1.region1=false;
			Alert1.region2=false;
			Alert1.region3=true;
			print("Region 3 :"+Alert1.region3);
		} 
		
		
		
	}
	
	
}

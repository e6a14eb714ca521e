using UnityEngine;

public class region3 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	
	void OnCollisionEnter(Collision collision)
	{
		
		 
		if (collision.gameObject.tag=="Jeep") {
			Alert.region1=false;
			Alert.region2=false;
			Alert.region3=true;
			print("Region 3 :"+Alert.region3);
		} 
		
		
		
	}
	
	
}

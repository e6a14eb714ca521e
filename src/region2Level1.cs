using UnityEngine;


public class region2Level1 : MonoBehaviour {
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
			Alert1.region2=true;
			print("Region 2 :"+Alert1.region2);
			Invoke("Delay",120);
		} 
		
		
		
	}
	
	public void Delay()
	{
		AS_Bullet.alert=false;
	}
}

using UnityEngine;


public class region2 : MonoBehaviour {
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
			Alert.region2=true;
			print("Region 2 :"+Alert.region2);
			Invoke("Delay",120);
		} 



	}

	public void Delay()
	{
		AS_Bullet.alert=false;
	}
}

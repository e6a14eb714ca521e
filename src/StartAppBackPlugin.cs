using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour {


	// Use this for initialization
	void Start () {
		StartApp.StartAppWrapper.loadAd ();
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyUp (KeyCode.Escape)) {
			// Blocks the Exit in case the back ad is displayed
			if (StartApp.StartAppWrapper.onBackPressed (gameObject.name) == false) {
				exit();
			}
		}
	}
	
	private void exit(){
		Application.Quit();
	}
}

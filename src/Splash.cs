using UnityEngine;
using UnityEngine.UI;

public class Splash : MonoBehaviour {

	public Image LoadingBar;	
	public float waitTime;
	AsyncOperation async; 
	
	// Use this for initialization
	void Start () {

		Time.timeScale = 1;
		waitTime = 30; 
		Invoke ("loadScene", 5);
	}
	
	// Update is called once per frame
	void Update () {

		LoadingBar.fillAmount += (5 / waitTime) * Time.deltaTime;
	}
	
	void loadScene()
	{
		print ("lsksfk");
		async=Application.LoadLevelAsync("Main Menu"); 

	}
}

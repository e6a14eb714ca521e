/*
 * Fills a loading bar, requests a banner ad and, after 5 seconds, starts loading the main menu
 * scene asynchronously.
 */
using UnityEngine;
using UnityEngine.UI;

public class Splash1 : MonoBehaviour {

	public Image LoadingBar;
	public float waitTime;
	private AsyncOperation async;
	// Use this for initialization
	void Start () 
	{
				Time.timeScale = 1;
		waitTime = 30f;
		Invoke ("loadScene", 5);
		
		
						AdsManager.ShowBanner ();
	}

	// Update is called once per frame
	void Update ()
	{

		// Adds 5/30 ≈ 0.167 per second, so the bar is about 83% full when loading starts.
		LoadingBar.fillAmount += 5f / waitTime * Time.deltaTime;
	}
	
	void loadScene()
	{			AdsManager.ShowBanner ();
			print ("lsksfk") ;
			async = Application.LoadLevelAsync ("Main Menu");
			
			
	}
}

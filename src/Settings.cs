/*
 * Runs one hunting level. On start it reads the saved level, weapon and sound choice from
 * PlayerPrefs and sets the matching rifle and audio state. Each frame it updates the kill counter,
 * checks the kill target for the level and drains a fuel bar. Reaching the target or emptying the
 * fuel freezes the game with Time.timeScale = 0, swaps the player for a second camera and shows
 * the completed or failed panel. Button handlers pause, resume, replay, advance or return to the
 * menu, and the ones that leave the frozen state set timeScale back to 1. State is shared through
 * static flags and the static kill count on AS_Bullet, which the leaving handlers reset to 0.
 */
using UnityEngine;
using CnControls;
using Holoville.HOTween;
using UnityEngine.UI;

public class Settings : MonoBehaviour
{   

	/// <summary>
	/// Click clip the buttons play through audio with PlayOneShot, but only when the "sound" pref
	/// is exactly "true".
	/// </summary>
	public AudioClip sound;
	public AudioSource audio;
    public GameObject gameOverPanel;
    public GameObject pausePanel;
	public GameObject gamePlayPanel;
	public GameObject levelCompletedPanel;
	public GameObject levelCompletedAudio;
	public GameObject gameOverAudio;
	public GameObject jeep;
	public GameObject stag;
	public GameObject Rifle1;
	public GameObject Rifle2;
	public GameObject Rifle3;
	public GameObject Rifle4;
	public GameObject Rifle5;
	public GameObject Rifle6;

    public GameObject player;
    public GameObject cam2;
   
	/// <summary>
	/// Static so other scripts can read it. PauseButton and LevelClear set it, and Start and
	/// ResumeButton clear it.
	/// </summary>
	public static bool isPaused;
	public static bool playScene;
	public static bool levelclear;
	/// <summary>
	/// Set by levelFail and cleared in Start. While it is true, Escape returns to the main menu.
	/// </summary>
	public static bool over ;


	public Image FuelFull;
	public Text killedStag;
	public Text targetStag;
	public float waitTime;
	public float time;
	public int levelNum;
	/// <summary>
	/// levelFail can run every frame once the fuel is empty, so this flag limits its ads to one
	/// showing until ResumeButton clears it.
	/// </summary>
	private bool  showAds;

	// Use this for initialization
	void Start ()
	{

		showAds = false;

		over = false;
		player.SetActive (true);
		cam2.SetActive (false);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		levelCompletedPanel.SetActive (false);
		// Starts after 1 s and repeats every 3 s. Like all Invoke calls it follows scaled time, so
		// it halts while timeScale is 0.
		InvokeRepeating ("stagSound", 1.0f, 3.0f);
		MainMenu.levelBool = false;

		// Only saved levels 1 to 5 change levelNum. Any other value keeps the Inspector value, and
		// a levelNum outside 1 to 5 skips every target check in Update.
		if (PlayerPrefs.GetInt ("level") == 1) {
			levelNum = 1;

		} else if (PlayerPrefs.GetInt ("level") == 2) {

			levelNum = 2;

		} else if (PlayerPrefs.GetInt ("level") == 3) {

			levelNum = 3;
		} else if (PlayerPrefs.GetInt ("level") == 4) {

			levelNum = 4;
		} else if (PlayerPrefs.GetInt ("level") == 5) {

			levelNum = 5;
		}

		//........................choose gun..................//
		if (PlayerPrefs.GetInt ("Gun") == 1) {
			Rifle1.SetActive (true);
			Rifle2.SetActive (false);
			Rifle3.SetActive (false);
			Rifle4.SetActive (false);
			Rifle5.SetActive (false);
			Rifle6.SetActive (false);

		} else if (PlayerPrefs.GetInt ("Gun") == 2) {

			Rifle1.SetActive (false);
			Rifle2.SetActive (true);
			Rifle3.SetActive (false);
			Rifle4.SetActive (false);
			Rifle5.SetActive (false);
			Rifle6.SetActive (false);

		} else if (PlayerPrefs.GetInt ("Gun") == 3) {

			Rifle1.SetActive (false);
			Rifle2.SetActive (false);
			Rifle3.SetActive (true);
			Rifle4.SetActive (false);
			Rifle5.SetActive (false);
			Rifle6.SetActive (false);

		} else if (PlayerPrefs.GetInt ("Gun") == 4) {
			Rifle1.SetActive (false);
			Rifle2.SetActive (false);
			Rifle3.SetActive (false);
			Rifle4.SetActive (true);
			Rifle5.SetActive (false);
			Rifle6.SetActive (false);

		} else if (PlayerPrefs.GetInt ("Gun") == 5) {
			Rifle1.SetActive (false);
			Rifle2.SetActive (false);
			Rifle3.SetActive (false);
			Rifle4.SetActive (false);
			Rifle5.SetActive (true);
			Rifle6.SetActive (false);

		} else if (PlayerPrefs.GetInt ("Gun") == 6) {
			Rifle1.SetActive (false);
			Rifle2.SetActive (false);
			Rifle3.SetActive (false);
			Rifle4.SetActive (false);
			Rifle5.SetActive (false);
			Rifle6.SetActive (true);
		}


		//...................................................//
       

		if (PlayerPrefs.GetString ("sound") == "true") {
			MainMenu.soundBool = true;
		
		} else if (PlayerPrefs.GetString ("sound") == "false") {
			MainMenu.soundBool =false;
		}

		// time is the delay before the target hint is hidden, and waitTime divides the fuel drain
		// rate in Update.
		time = 3f;
		waitTime = 30f;

		// Time.timeScale and AudioListener.pause are global and survive a scene load, so they are
		// reset here.
		Time.timeScale = 1;
		isPaused = false;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		AudioListener.pause = false;
		// Any value other than "true", including an unset key, mutes the game through volume 0.
		if (PlayerPrefs.GetString ("sound") == "true") {
			AudioListener.volume = 1;
			MainMenu.soundBool = true;
		} else {
			AudioListener.volume = 0;
			MainMenu.soundBool = false;
		}


		AdsManager.HideBanner ();

	}

	public void stagSound(){
		// Needs an AudioSource on stag.
		stag.GetComponent<AudioSource> ().Play ();
	}

	void Update ()
	{

		//..............kill counter.................//
	
		killedStag.text = AS_Bullet.countKilledDino + "/15";
		//...........................................//	

		//.........................pause............ //

	
		if (Input.GetKeyDown (KeyCode.Escape)) {

			// The completed panel also leaves isPaused true, so the second check keeps Escape from
			// resuming past it.
			if (!isPaused) {
				PauseButton ();
			} else if (!levelCompletedPanel.activeSelf) {
				ResumeButton ();
			}
			print ("inside escape");
		}

		//............................................//	

	
		if (over == true) {

			//...........pressing back button on Fail panel. ......//

			if (Input.GetKeyDown (KeyCode.Escape)) {
				// levelFail leaves isPaused false, so on the fail panel this runs in the same
				// frame as the pause branch above before loading the menu.
				AS_Bullet.countKilledDino = 0;
				pausePanel.SetActive (false);
				Application.LoadLevel ("Main Menu");
				Time.timeScale = 1;
				playScene = false;
			}
			//............................//

		}

		// The targets are 5 kills for levels 1 and 2, 8 for level 3, 10 for level 4 and 15 for
		// level 5. Both Invoke calls are queued again on every frame in which their condition
		// holds.
		if (levelNum == 1) {

			targetStag.text = "Hunt 5 Dinosaurs ";
			Invoke ("hide", time);

			//..............level clear..........//

			if (AS_Bullet.countKilledDino >= 5) {
				Invoke ("LevelClear", 2.333f);
				print ("level 1");
			}

			//...............................//

		} else if (levelNum == 2) {

			targetStag.text = "Hunt 5 Dinosaurs ";
			Invoke ("hide", time);

			//..............level clear..........//


			if (AS_Bullet.countKilledDino >= 5) {
				Invoke ("LevelClear", 2.333f);
				print ("level 2");

			}
			//...............................//

		} else if (levelNum == 3) {

			targetStag.text = "Hunt 8 Dinosaurs ";
			Invoke ("hide", time);

			//..............level clear..........//
			if (AS_Bullet.countKilledDino >= 8) {
				Invoke ("LevelClear", 2.333f);
				print ("level 3");


			}
			//......................//
		} else if (levelNum == 4) {

			targetStag.text = "Hunt 10 Dinosaurs ";
			Invoke ("hide", time);

			//..............level clear..........//

			if (AS_Bullet.countKilledDino >= 10) {
				Invoke ("LevelClear", 2.333f);
				print ("level 4");


			}
			//......................//

		} else if (levelNum == 5) {

			targetStag.text = "Hunt 15 Dinosaurs ";
			Invoke ("hide", time);


			//..............level clear..........//
			if (AS_Bullet.countKilledDino >= 15) {
				Invoke ("LevelClear", 2.333f);
				print ("level 5");

			}
			//...............................//

		}

		//.............fuelBar...............//
		FuelFull.fillAmount -= (1.0f / waitTime) * 0.11f * Time.deltaTime;

		// Drain is 0.11 / waitTime per second of scaled time. With waitTime 30 that is about
		// 0.0037 per second, so a full bar of 1.0 empties after roughly 273 s, and nothing drains
		// while timeScale is 0.
		if (FuelFull.fillAmount <=0) {
			levelFail ();
		} else if (levelSelection.safari == false) {
			//..................over time out..............//
			if (Simple.bite != true) {

				// Unless the safari flag is set, a missing bite schedules levelFail 2 s later. The
				// Simple2 and Simple3 checks are reached only when the earlier bite flags are
				// true.
				Invoke ("levelFail", 2.0f);

			}
			else if (Simple2.bite != true) {

				Invoke ("levelFail", 2.0f);

			}
			else if (Simple3.bite != true) {

				Invoke ("levelFail", 2.0f);

			}
		}

		//............................//

	}

	//....................................//

	public void levelFail ()
	{
		// Showing ads only once matters here because levelFail can run every frame once the fuel
		// is empty.
		if (showAds == false) {
			AdsManager.ShowBanner ();
			AdsManager.ShowAdmobHeyzapInterstitial ();

			Debug.Log ("levelFail");
			showAds = true;

		}



		// Stops deltaTime-based movement and the fuel drain, and holds any pending Invoke calls
		// until timeScale is restored.
		Time.timeScale = 0;


		over = true;
		player.SetActive (false);
		cam2.SetActive (true);
		gameOverPanel.SetActive (true);
		gamePlayPanel.SetActive (false);
		jeep.GetComponent<AudioSource> ().enabled = false;
		gameOverAudio.GetComponent<AudioSource> ().enabled = true;


	


	}


	//.............level Clear..........//

	void LevelClear ()
	{

		AdsManager.showUnityHeyzappVideo ();
		AdsManager.ShowBanner ();
		Debug.Log ("LevelClear");
		// With isPaused true and the completed panel active, Escape neither pauses nor resumes.
		isPaused = true;
		AudioListener.pause = true;
		player.SetActive (false);
		cam2.SetActive (true);
		Time.timeScale = 0;
		gamePlayPanel.SetActive (false);
		levelCompletedPanel.SetActive (true);
		jeep.GetComponent<AudioSource> ().enabled = false;
		// Lets this clip play even though AudioListener.pause was just set to true.
		levelCompletedAudio.GetComponent<AudioSource> ().ignoreListenerPause = true;
		levelCompletedAudio.GetComponent<AudioSource> ().enabled = true;
		// Records "clear" under level1 to level5 for the saved level. A saved level outside 1 to 5
		// records nothing.
		if (PlayerPrefs.GetInt ("level") == 1) {
			
			PlayerPrefs.SetString ("level1", "clear");
			PlayerPrefs.Save ();

		} else if (PlayerPrefs.GetInt ("level") == 2) {

			PlayerPrefs.SetString ("level2", "clear");
			PlayerPrefs.Save ();

		} else if (PlayerPrefs.GetInt ("level") == 3) {

			PlayerPrefs.SetString ("level3", "clear");
			PlayerPrefs.Save ();

		} else if (PlayerPrefs.GetInt ("level") == 4) {
			
			PlayerPrefs.SetString ("level4", "clear");
			PlayerPrefs.Save ();

		} else if (PlayerPrefs.GetInt ("level") == 5) {
			
			PlayerPrefs.SetString ("level5", "clear");
			PlayerPrefs.Save ();

		} 

	}

	//.............................//


	//........hide targetStag........//
	public void hide ()
	{
	
		// Disables only the Text component. Update keeps rewriting its text and queuing hide
		// again.
		targetStag.enabled = false;


	}

	public void PauseButton ()
	{
		if (PlayerPrefs.GetString ("sound") == "true") {
			audio.PlayOneShot (sound);

		}

		AdsManager.showUnityHeyzappVideo ();
		AdsManager.ShowBanner ();


		Debug.Log ("PauseButton");


		isPaused = true;
		player.SetActive (false);
		cam2.SetActive (true);
		Time.timeScale = 0;

		AudioListener.pause = true;


		pausePanel.SetActive (true);
		gamePlayPanel.SetActive (false);
		// Sound stays off while paused, and ResumeButton restores it from the pref.
		MainMenu.soundBool = false;
		print ("Paused!");
	}


	public void ResumeButton ()
	{
		if (PlayerPrefs.GetString ("sound") == "true") {
			audio.PlayOneShot (sound);
		}

		// Clearing the flag lets a later levelFail show ads again.
		showAds = false;
		AdsManager.HideBanner ();

		Time.timeScale = 1;
		player.SetActive (true);
		cam2.SetActive (false);
		pausePanel.SetActive (false);
		gamePlayPanel.SetActive (true);
		isPaused = false;

		// A sound pref other than "true" or "false" leaves AudioListener.pause set to true from
		// PauseButton.
		if (PlayerPrefs.GetString ("sound") == "true") {
			MainMenu.soundBool = true;
			AudioListener.pause = false;

		} else if (PlayerPrefs.GetString ("sound") == "false") {
			MainMenu.soundBool = false;
			AudioListener.pause = true;
		} 

	}


	public void MainMenuButton ()
	{

		if (PlayerPrefs.GetString ("sound") == "true") {
			audio.PlayOneShot (sound);

		}

		// The kill count is static and would carry into the next scene, so it is zeroed before
		// leaving.
		AS_Bullet.countKilledDino = 0;
		Time.timeScale = 1;
		Application.LoadLevel ("Main Menu");
		playScene = false;
	}

	/// <summary>
	/// Same steps as MainMenuButton, in the same order.
	/// </summary>
	public void MainMenuButton1 ()
	{
		if (PlayerPrefs.GetString ("sound") == "true") {
			audio.PlayOneShot (sound);

		}

		AS_Bullet.countKilledDino = 0;
		Time.timeScale = 1;

		Application.LoadLevel ("Main Menu");


		playScene = false;
	}


	public void ReplayuButton ()
	{
		if (PlayerPrefs.GetString ("sound") == "true") {
			audio.PlayOneShot (sound);

		}

		AS_Bullet.countKilledDino = 0;
		Time.timeScale = 1;
		levelCompletedPanel.SetActive (false);
		// The saved level picks the scene to reload and is written back unchanged. A level outside
		// 1 to 5 loads nothing, although the panel is already hidden and timeScale restored.
		if (PlayerPrefs.GetInt ("level") == 1) {



			PlayerPrefs.SetInt ("level", 1);
			PlayerPrefs.Save ();

			Application.LoadLevel ("Safari Dino Hunting");
			playScene = true;

		} else if (PlayerPrefs.GetInt ("level") == 2) {
			PlayerPrefs.SetInt ("level", 2);
			PlayerPrefs.Save ();

			Application.LoadLevel ("Desert Dino Hunting");
			playScene = true;
		} else if (PlayerPrefs.GetInt ("level") == 3) {
			PlayerPrefs.SetInt ("level", 3);
			PlayerPrefs.Save ();

			Application.LoadLevel ("Desert Dino Hunting 1");
			playScene = true;

		} else if (PlayerPrefs.GetInt ("level") == 4) {
			PlayerPrefs.SetInt ("level", 4);
			PlayerPrefs.Save ();


			Application.LoadLevel ("Safari Dino Hunting 1");
			playScene = true;
		} else  if (PlayerPrefs.GetInt ("level") == 5) {
			PlayerPrefs.SetInt ("level", 5);
			PlayerPrefs.Save ();


			Application.LoadLevel ("Desert Dino Hunting 2");
			playScene = true;
		}

		// Writes the current sound value back and syncs soundBool. Other values are left
		// untouched.
		if (PlayerPrefs.GetString ("sound") == "true") {
			PlayerPrefs.SetString ("sound", "true");
			PlayerPrefs.Save ();
			MainMenu.soundBool = true;
		} else if (PlayerPrefs.GetString ("sound") == "false") {
			PlayerPrefs.SetString ("sound", "false");
			PlayerPrefs.Save ();
			MainMenu.soundBool =false;
		}
	}

	public void nextLevelButton ()
	{
		if (PlayerPrefs.GetString ("sound") == "true") {
			audio.PlayOneShot (sound);

		}

		AS_Bullet.countKilledDino = 0;
		Time.timeScale = 1;

		// Example: clearing level 2 saves level 3 and, with the desert flag set, loads "Desert
		// Dino Hunting 1", the same scene ReplayuButton maps to level 3.
		levelNum = levelNum + 1;
		PlayerPrefs.SetInt ("level", levelNum);
		PlayerPrefs.Save ();


		// The flags advance one at a time along the chain safari, desert, desert2, safari2,
		// desert3. If none of the first four is set, no scene loads, but the incremented level is
		// still saved.
		if (levelSelection.safari == true) {
			levelSelection.desert = true;
			levelSelection.safari = false;
			levelSelection.desert2 = false;
			levelSelection.desert3 = false;
			levelSelection.safari2= false ;
			Application.LoadLevel ("Desert Dino Hunting");


		} else if (levelSelection.desert == true) {
			levelSelection.desert2 = true;
			levelSelection.desert3 = false;
			levelSelection.safari2= false ;
			levelSelection.desert = false;
			levelSelection.safari = false;
			Application.LoadLevel ("Desert Dino Hunting 1");


		} else if (levelSelection.desert2 == true) {
			levelSelection.safari2 = true;
			levelSelection.desert = false;
			levelSelection.safari = false;
			levelSelection.desert2 = false;
			levelSelection.desert3 = false;
			Application.LoadLevel ("Safari Dino Hunting 1");


		} else if (levelSelection.safari2 == true) {
			levelSelection.desert3 = true;
			levelSelection.safari2 = false;
			levelSelection.desert = false;
			levelSelection.safari = false;
			levelSelection.desert2 = false;
			Application.LoadLevel ("Desert Dino Hunting 2");
			playScene = true;

		} 
	
	}

	public void safariGame ()
	{
		if (PlayerPrefs.GetString ("sound") == "true") {
			audio.PlayOneShot (sound);

		}
		// Only opens an external store page, with no change of scene or time scale.
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.safari.dino.hunting.simulator");
	}

}

/*
 * Runs one hunting level. Start reads the saved "level" and "Gun" ints to pick the level number
 * and the single active rifle, then applies the saved sound setting to the audio listener. Each
 * frame Update shows the shared kill count, checks the level's kill target, drains the fuel bar
 * and tests the loss conditions; Escape toggles pause. Winning or losing stops time with timeScale
 * 0 and swaps panels. The buttons reset the static kill counter and timeScale before loading
 * another scene, because both outlive the scene.
 */
using UnityEngine;
using UnityEngine.UI;
public class Settings1 : MonoBehaviour 
{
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
		/// <summary>
		/// Read by the Escape handling in Update to choose between pausing and resuming. LevelClear
		/// also sets it.
		/// </summary>
		public static bool isPaused;
		public static bool playScene;
		public static bool levelclear;
		/// <summary>
		/// Static, so Start clears it. levelFail sets it, after which Escape returns to the main
		/// menu.
		/// </summary>
		public static bool over;
		public Image FuelFull;
		public Text killedStag;
		public Text targetStag;
		/// <summary>
		/// Divisor for the fuel drain; Start overwrites any inspector value with 30.
		/// </summary>
		public float waitTime;
		/// <summary>
		/// Seconds before the goal text is hidden; Start sets it to 3.
		/// </summary>
		public float time;
		/// <summary>
		/// Copied from the saved "level" only for values 1 to 5. Any other value leaves it at 0,
		/// and then no kill target is checked.
		/// </summary>
		public int levelNum;

	void Start () 
	{
		
		over = false;
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
				
				levelCompletedPanel.SetActive (false);
		// Plays the stag sound 1 second after Start and then every 3 seconds.
		InvokeRepeating("stagSound", 1f, 3f);
        MainMenu.levelBool = false;

		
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
		
				// Exactly one of the six rifles is left active for saved values 1 to 6. Other
				// values leave the rifles as the scene placed them.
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
		
				if (PlayerPrefs.GetString ("sound") == "true") {
						MainMenu.soundBool = true;
				} else if (PlayerPrefs.GetString ("sound") == "false") {
						MainMenu.soundBool = false;
				}

			time = 3f;
		
			waitTime = 30f;
				Time.timeScale = 1;
				isPaused = false;
				Screen.sleepTimeout = SleepTimeout.NeverSleep;

      	        // Unpause comes first. A listener paused by LevelClear or PauseButton in an
      	        // earlier level would otherwise stay silent.
      	        AudioListener.pause = false;
				// Any value except "true", including a missing key, sets the volume to 0. That
				// volume persists into later scenes until something sets it back, as MainMenu1
				// does.
				if (PlayerPrefs.GetString ("sound") == "true") {
						AudioListener.volume = 1;
						MainMenu.soundBool = true;
				} else {
						AudioListener.volume = 0;
						MainMenu.soundBool = false;
				}

				

		
	
	}
public void stagSound ()
{
        stag.GetComponent<AudioSource> ().Play();
}


	void Update () 
	{
				// The denominator is fixed at 15. On level 3 after 4 kills the text reads "4/15"
				// while the goal says 8.
				killedStag.text = AS_Bullet.countKilledDino + "/15";
		
				// Escape pauses a running level. When paused, it resumes only if the
				// level-complete panel is not showing, so that panel cannot be dismissed with
				// Escape.
				if (Input.GetKeyDown (KeyCode.Escape)) 
				{
						if (isPaused == false) 
						{
								PauseButton ();
						}
						else if (!levelCompletedPanel.activeSelf)
						{
								ResumeButton ();
						}
						print("inside escape");
						
				}
		
				if (over == true) {
				
						if (Input.GetKeyDown (KeyCode.Escape)) {
								AS_Bullet.countKilledDino = 0;

								pausePanel.SetActive (false);
								Application.LoadLevel ("Main Menu");
								Time.timeScale = 1;
								playScene = false;
						}
				}

				// Kill targets by level: 1 and 2 need 5, 3 needs 8, 4 needs 10 and 5 needs 15.
				// Meeting the target schedules LevelClear 2.333 seconds later.
				if (levelNum == 1) 
				{
		
						targetStag.text = "Hunt 5 Dinosaurs ";
						Invoke ("hide", time);
						
						
						
						if (AS_Bullet.countKilledDino >= 5) 
						{
								Invoke ("LevelClear", 2.333f);
								print ("level 1");
						} 
		
						
		
				}

				else if (levelNum == 2) 
				{
		
						targetStag.text = "Hunt 5 Dinosaurs ";
						Invoke ("hide", time);
						
						
						if (AS_Bullet.countKilledDino >= 5) {
								Invoke ("LevelClear", 2.333f);
								print ("level 2");
						}
						
		
				}

				else if (levelNum == 3) 
				{
		
						targetStag.text = "Hunt 8 Dinosaurs ";
						
						Invoke ("hide", time);
		
						if (AS_Bullet.countKilledDino >= 8) {
								Invoke ("LevelClear", 2.333f);
								print ("level 3");
						} 

		
		
		
				}

				else if (levelNum == 4) 
				{
		
						targetStag.text = "Hunt 10 Dinosaurs ";
						Invoke ("hide", time);
						
						
						if (AS_Bullet.countKilledDino >= 10) {
								Invoke ("LevelClear", 2.333f);
								print ("level 4");
						}
						
				}

				else if (levelNum == 5) 
				{
		
						targetStag.text = "Hunt 15 Dinosaurs ";
						Invoke ("hide", time);
						

		
						if (AS_Bullet.countKilledDino >= 15) {
								Invoke ("LevelClear", 2.333f);
								print ("level 5");
						}
		
		
				} 

				// The bar drains 0.11/30 ≈ 0.00367 of its fill per second, so a full bar empties
				// in about 273 seconds. Time.deltaTime is 0 while timeScale is 0, so the bar stops
				// draining during pause, win or loss.
				FuelFull.fillAmount -= 0.11f / waitTime * Time.deltaTime;
				if (FuelFull.fillAmount <= 0) 
				{
						levelFail();
				}

				else if (levelSelection.safari == false)
				{
						if (Simple.bite == false)
						{
								Invoke("levelFail",2.0f);
						}

						else if(Simple2.bite == false)
						{
								Invoke("levelFail",2.0f);
						}

						else if(Simple3.bite == false)
						{
								Invoke("levelFail",2.0f);
						}
				}
	}

		/// <summary>
		/// Stops time and sets over so Escape can leave. It also silences the jeep and enables the
		/// game-over audio source.
		/// </summary>
		public void levelFail()
		{
			Time.timeScale = 0;
				over = true;
				gameOverPanel.SetActive (true);
				gamePlayPanel.SetActive (false);
				jeep.GetComponent<AudioSource> ().enabled = false;
				gameOverAudio.GetComponent<AudioSource> ().enabled = true;
		}

		/// <summary>
		/// The whole listener is paused, but ignoreListenerPause is set on the completion audio
		/// before it is enabled, so only that source stays audible. The level that was cleared is
		/// recorded as the string "clear" under "level1" to "level5", chosen by the saved level
		/// int.
		/// </summary>
		void LevelClear ()
		{
        isPaused = true;
				AudioListener.pause = true;
        Time.timeScale = 0;
				gamePlayPanel.SetActive (false);
				levelCompletedPanel.SetActive (true);
				jeep.GetComponent<AudioSource> ().enabled = false;
				levelCompletedAudio.GetComponent<AudioSource> ().ignoreListenerPause = true;
				levelCompletedAudio.GetComponent<AudioSource> ().enabled = true;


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

		public void hide()
		{
				targetStag.enabled = false;
		}

		/// <summary>
		/// Also pauses every audio source through the listener; ResumeButton decides whether to
		/// lift that.
		/// </summary>
		public void PauseButton()
		{
        isPaused = true;
        Time.timeScale = 0;
        AudioListener.pause = true;
				pausePanel.SetActive (true);
				gamePlayPanel.SetActive (false);
				MainMenu.soundBool = false;

		
				
				print ("Paused!");
		}

		/// <summary>
		/// Audio resumes only when the saved sound string is "true". With "false" the listener
		/// stays paused. With no saved key neither branch runs, and the pause from PauseButton
		/// remains.
		/// </summary>
		public void ResumeButton()
		{
				Time.timeScale = 1;
				pausePanel.SetActive (false);
				gamePlayPanel.SetActive (true);
				isPaused = false;
		if (PlayerPrefs.GetString ("sound") == "true") {
				MainMenu.soundBool = true;
            	AudioListener.pause = false;
      
        } else if (PlayerPrefs.GetString ("sound") == "false") {
				MainMenu.soundBool = false;
          		AudioListener.pause = true;
       
        }

		}

		public void MainMenuButton()
		{

				AS_Bullet.countKilledDino = 0;
				Time.timeScale = 1;
				Application.LoadLevel ("Main Menu");
				playScene = false;
		}

		/// <summary>
		/// Same steps as MainMenuButton.
		/// </summary>
		public void MainMenuButton1()
		{

				AS_Bullet.countKilledDino = 0;
				Time.timeScale = 1;
				Application.LoadLevel ("Main Menu");
				playScene = false;
		}

		/// <summary>
		/// Reloads the scene for the saved level, 1 to 5, rewriting the same level value. Levels
		/// outside that range load nothing.
		/// </summary>
		public void ReplayuButton()
		{

				AS_Bullet.countKilledDino = 0;
				Time.timeScale = 1;
				levelCompletedPanel.SetActive (false);

		if (PlayerPrefs.GetInt ("level") == 1) {


						PlayerPrefs.SetInt("level", 1);
						PlayerPrefs.Save();
						Application.LoadLevel ("Safari Dino Hunting");
						playScene = true;
		} else if (PlayerPrefs.GetInt ("level") == 2) {


						PlayerPrefs.SetInt("level", 2);
						PlayerPrefs.Save();
						Application.LoadLevel ("Desert Dino Hunting");
						playScene = true;
		} else if (PlayerPrefs.GetInt ("level") == 3) {

						PlayerPrefs.SetInt("level", 3);
						PlayerPrefs.Save();
						Application.LoadLevel ("Desert Dino Hunting 1");
						playScene = true;
		} else if (PlayerPrefs.GetInt ("level") == 4) {
						PlayerPrefs.SetInt("level", 4);
						PlayerPrefs.Save();
						Application.LoadLevel ("Safari Dino Hunting 1");
						playScene = true;
		} else if (PlayerPrefs.GetInt ("level") == 5) {
						PlayerPrefs.SetInt("level", 5);
						PlayerPrefs.Save();
						Application.LoadLevel ("Desert Dino Hunting 2");
						playScene = true;
		}
		

				// Rewrites the current sound string unchanged and copies it into
				// MainMenu.soundBool before the new scene starts.
				if(PlayerPrefs.GetString ("sound") == "true")
				{
						PlayerPrefs.SetString("sound", "true");
						PlayerPrefs.Save();
						MainMenu.soundBool = true;
				}
				else if(PlayerPrefs.GetString ("sound") == "false")
						{
								PlayerPrefs.SetString("sound", "false");
								PlayerPrefs.Save();
								MainMenu.soundBool = false;
						}


		}

		/// <summary>
		/// The incremented level is saved before loading so the next scene's Start reads it. The
		/// scene itself is chosen from the levelSelection flags, not from levelNum. Each branch
		/// moves the single true flag one step along safari, desert, desert2, safari2, desert3. If
		/// none of the first four flags is set, nothing loads, but the new level is already saved.
		/// </summary>
		public void nextLevelButton()
		{
				AS_Bullet.countKilledDino = 0;
				Time.timeScale = 1;
				
				
				levelNum = levelNum + 1;
				
				
				PlayerPrefs.SetInt ("level", levelNum);
				PlayerPrefs.Save ();
		if (levelSelection.safari == true) {
								levelSelection.desert = true;
								levelSelection.safari = false;
								levelSelection.desert2 = false;
								levelSelection.desert3 = false;
								levelSelection.safari2 = false;
					Application.LoadLevel ("Desert Dino Hunting");
						} else if (levelSelection.desert == true) {
								levelSelection.desert2 = true;
								levelSelection.desert3 = false;
								levelSelection.safari2 = false;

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

}

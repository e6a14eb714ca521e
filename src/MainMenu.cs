/*
 * Runs the main menu: Start restores the sound and music choices from PlayerPrefs strings and
 * picks the visible panels, the button methods play a click and switch panels, open pages or
 * toggle settings, and Update routes the Escape key. Static flags tools and morebool mark an open
 * settings or more panel and escape marks the quit panel; Update checks them in that order, so
 * Escape closes an open sub-panel before it can toggle the quit panel.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{

	//panels
	public GameObject morePanel;
	public GameObject mainMenuPanel;
	public GameObject quitPanel;
	public GameObject soundPanel;
	public GameObject music;
	public AudioClip sound;
	public AudioSource audio;
	public GameObject onMusicButton, offMusicButton;
	public GameObject onVolumeButton, offVolumeButton;
	public GameObject titleImage;

	/// <summary>
	/// Static, so once Start clears it, it stays false for the rest of the run.
	/// </summary>
	public static bool isStartup = true;

	public static bool levelBool, soundBool, musicSound, escape, l_panel;
	public static bool tools, morebool;

	// Use this for initialization
	void Start ()
	{
		quitPanel.SetActive (false);
		soundPanel.SetActive (false);


		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// When Settings.over is true, time and audio are unpaused and the title hidden; otherwise
		// the menu panel and title are shown.
		if (Settings.over == true) {
			Time.timeScale = 1;
			AudioListener.pause = false;
			titleImage.SetActive (false);
			soundPanel.SetActive (false);
		} else {
			mainMenuPanel.SetActive (true);
			titleImage.SetActive (true);
		}

		print (PlayerPrefs.GetString ("sound"));

		// An empty string, meaning nothing saved yet, counts as on and is written back as "true",
		// so the buttons' checks for "true" pass. Any other unexpected value matches no branch and
		// leaves soundBool and both volume buttons unchanged.
		if (PlayerPrefs.GetString ("sound") == "") {
			soundBool = true;
			PlayerPrefs.SetString ("sound", "true");
			PlayerPrefs.Save ();
			print (PlayerPrefs.GetString ("sound"));
			onVolumeButton.SetActive (false);
			offVolumeButton.SetActive (true);
		} else if (PlayerPrefs.GetString ("sound") == "false") {
			soundBool = false;
			PlayerPrefs.SetString ("sound", "false");
			PlayerPrefs.Save ();
			print (PlayerPrefs.GetString ("sound"));
			onVolumeButton.SetActive (true);
			offVolumeButton.SetActive (false);
		} else if (PlayerPrefs.GetString ("sound") == "true") {
			soundBool = true;
			PlayerPrefs.SetString ("sound", "true");
			PlayerPrefs.Save ();
			print (PlayerPrefs.GetString ("sound"));
			onVolumeButton.SetActive (false);
			offVolumeButton.SetActive (true);
		}

		// Unlike sound, any music value other than "false", including none saved, counts as on and
		// starts the music object's AudioSource.
		if (PlayerPrefs.GetString ("music") == "false") {
			onMusicButton.SetActive (true);
			offMusicButton.SetActive (false);
			music.SetActive (false);
			music.GetComponent<AudioSource> ().Pause ();
			musicSound = false;
		} else {
			onMusicButton.SetActive (false);
			offMusicButton.SetActive (true);
			musicSound = true;
			music.SetActive (true);
			music.GetComponent<AudioSource> ().Play ();
		}


		if (PlayerPrefs.GetString ("adsBlock") == "" && isStartup) {
			
			isStartup = false;
		}

		AudioListener.volume = 1f;

		AdsManager.ShowBanner();
		Debug.Log ("AdsManager.ShowBanner ();");
	}

	/// <summary>
	/// Opens the quit panel: freezes time, hides the other panels and sets escape so the next
	/// Escape press calls not_escape. soundBool becomes false without touching the saved
	/// preference.
	/// </summary>
	public void escape_btn ()
	{
		
		AdsManager.ShowHeyzapVideoHeyzapInterstital();
		Time.timeScale = 0;
		Debug.Log ("escape_btn");
		quitPanel.SetActive (true);
		mainMenuPanel.SetActive (false);
		titleImage.SetActive (false);
		soundPanel.SetActive (false);
		escape = true;
		soundBool = false;
	}

	public void not_escape ()
	{
		// Undoes escape_btn, restoring time, the menu panel, the title and soundBool.
		Time.timeScale = 1;
		quitPanel.SetActive (false);
		soundPanel.SetActive (false);
		mainMenuPanel.SetActive (true);
		titleImage.SetActive (true);
		escape = false;
		soundBool = true;
	}

	// Update is called once per frame
	void Update ()
	{
		// Reasserted every frame, so audio is never left paused or quieted while this menu runs,
		// whatever Settings.over was in Start.
		AudioListener.volume = 1f;	
		AudioListener.pause = false;
		
		// Escape with the settings panel open hides it and the quit panel but does not reactivate
		// mainMenuPanel; crossButton does.
		if (tools == true) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				Time.timeScale = 1f;
				titleImage.SetActive (true);
				quitPanel.SetActive (false);
				soundPanel.SetActive (false);
				tools = false;
			}
		} else if (morebool == true) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				
				Time.timeScale = 1f;
				titleImage.SetActive (true);
				mainMenuPanel.SetActive (true);
				quitPanel.SetActive (false);
				soundPanel.SetActive (false);
				morePanel.SetActive (false);
				morebool = false;
			}
		} else {
			// With no sub-panel open, Escape toggles the quit panel according to the escape flag.
			if (Input.GetKeyDown (KeyCode.Escape)) {
				if (escape == false) {
					escape_btn ();
				} else {
					not_escape ();
				}
				print ("me");

			}
		}
	}


	#region UI Methods

	public void playButton ()
	{
		// The click plays only when the saved string is exactly "true", not on soundBool, so
		// escape_btn clearing soundBool does not silence clicks.
		if (PlayerPrefs.GetString ("sound") == "true") {
			audio.PlayOneShot (sound);
		}
		Application.LoadLevel ("Level Selection");
	}


	public void shareButton ()
	{
		if (PlayerPrefs.GetString ("sound") == "true") {
			audio.PlayOneShot (sound);
		}
		SocialNetworks.ShareURL ("Safari Dino Hunting", "https://play.google.com/store/apps/details?id=com.example.dinohunt");
	}

	public void likeButton ()
	{
		if (PlayerPrefs.GetString ("sound") == "true") {
			audio.PlayOneShot (sound);
		}
		Application.OpenURL ("https://www.facebook.com/examplestudiopage");
	}

	public void toolsButton ()
	{
		if (PlayerPrefs.GetString ("sound") == "true") {
			audio.PlayOneShot (sound);
		}
		soundPanel.SetActive (true);
		tools = true;
	}

	public void rateButton ()
	{
		// Builds the store link from the running app's bundle identifier; unlike the other buttons
		// it plays no click.
		Application.OpenURL ("http://play.google.com/store/apps/details?id=" + Application.bundleIdentifier);
	}

	public void moreButton ()
	{
		if (PlayerPrefs.GetString ("sound") == "true") {
			audio.PlayOneShot (sound);
		}
		morePanel.SetActive (true);
		mainMenuPanel.SetActive (false);
		titleImage.SetActive (false);
		morebool = true;
	}

	public void clickHereButton ()
	{
		if (PlayerPrefs.GetString ("sound") == "true") {
			audio.PlayOneShot (sound);
		}
		Application.OpenURL ("https://play.google.com/store/apps/dev?id=0000000000000000000");
		// Clears morebool without hiding morePanel, so a later Escape goes to the quit toggle even
		// while that panel is shown.
		morebool = false;
	}

	public void cancelButton ()
	{
		if (PlayerPrefs.GetString ("sound") == "true") {
			audio.PlayOneShot (sound);
		}
		mainMenuPanel.SetActive (true);
		titleImage.SetActive (true);
		morePanel.SetActive (false);
		morebool = false;
	}

	public void yesButton ()
	{
		if (PlayerPrefs.GetString ("sound") == "true") {
			audio.PlayOneShot (sound);
		}
		Application.Quit ();
	}

	public void noButton ()
	{
		if (PlayerPrefs.GetString ("sound") == "true") {
			audio.PlayOneShot (sound);
		}
		quitPanel.SetActive (false);
		Time.timeScale = 1;
		mainMenuPanel.SetActive (true);
		titleImage.SetActive (true);
		escape = false;
		soundBool = true;
	}

	public void crossButton ()
	{
		if (PlayerPrefs.GetString ("sound") == "true") {
			audio.PlayOneShot (sound);
		}
		soundPanel.SetActive (false);
		mainMenuPanel.SetActive (true);
		titleImage.SetActive (true);
		tools = false;
	}

	public void safariGame ()
	{
		if (PlayerPrefs.GetString ("sound") == "true") {
			audio.PlayOneShot (sound);
		}
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.safarihunt");
	}

	public void horseGame ()
	{
		if (PlayerPrefs.GetString ("sound") == "true") {
			audio.PlayOneShot (sound);
		}
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.horseracing");
	}

	public void musicOnFunc ()
	{
		if (PlayerPrefs.GetString ("sound") == "true") {
			audio.PlayOneShot (sound);
		}
		// The music object is reactivated before Play, since an AudioSource on an inactive object
		// does not play.
		PlayerPrefs.SetString ("music", "true");
		PlayerPrefs.Save ();
		onMusicButton.SetActive (false);
		offMusicButton.SetActive (true);
		music.SetActive (true);
		music.GetComponent<AudioSource> ().Play ();
		musicSound = true;
	}

	public void musicOffFunc ()
	{
		if (PlayerPrefs.GetString ("sound") == "true") {
			audio.PlayOneShot (sound);
		}
		PlayerPrefs.SetString ("music", "false");
		PlayerPrefs.Save ();
		onMusicButton.SetActive (true);
		offMusicButton.SetActive (false);
		music.SetActive (false);
		music.GetComponent<AudioSource> ().Pause ();
		musicSound = false;
	}

	public void soundOnFunc ()
	{
		// The click is checked before the new value is saved, so turning sound on from off is
		// silent while turning it off still clicks.
		if (PlayerPrefs.GetString ("sound") == "true") {
			audio.PlayOneShot (sound);
		}
		PlayerPrefs.SetString ("sound", "true");
		PlayerPrefs.Save ();
		onVolumeButton.SetActive (false);
		offVolumeButton.SetActive (true);
		soundBool = true;
	}

	public void soundOffFunc ()
	{
		if (PlayerPrefs.GetString ("sound") == "true") {
			audio.PlayOneShot (sound);
		}
		PlayerPrefs.SetString ("sound", "false");
		PlayerPrefs.Save ();
		onVolumeButton.SetActive (true);
		offVolumeButton.SetActive (false);
		soundBool = false;
	}
	#endregion

}

/*
 * Runs the main menu. Start restores the sound and music toggles from the saved "sound" and
 * "music" string preferences. Buttons switch between the menu, quit, sound and more panels. Escape
 * closes whichever overlay a static flag marks as open. The static flags outlive this instance, so
 * another scene or a reloaded menu sees the values left behind. Every button plays the click clip
 * only when the saved "sound" string is exactly "true".
 */
using UnityEngine;

public class MainMenu1 : MonoBehaviour
{

				public GameObject morePanel;
				public GameObject mainMenuPanel;
				public GameObject quitPanel;
				public GameObject soundPanel;
				public GameObject music;
				public AudioClip sound;
				public AudioSource audio;
				public GameObject onMusicButton;
				public GameObject offMusicButton;
				public GameObject onVolumeButton;
				public GameObject offVolumeButton;
				public GameObject titleImage;
				public static bool levelBool = false;
				/// <summary>
				/// Mirrors the saved sound preference. escape_btn also forces it false, and
				/// not_escape and noButton force it true.
				/// </summary>
				public static bool soundBool = false;
				public static bool musicSound = false;
				/// <summary>
				/// True while the quit confirmation is open; the Escape key in Update toggles it
				/// through escape_btn and not_escape.
				/// </summary>
				public static bool escape = false;
				public static bool l_panel = false;
				/// <summary>
				/// Set by toolsButton while the sound panel is open, so the next Escape closes that
				/// panel instead of opening the quit prompt.
				/// </summary>
				public static bool tools = false;
				/// <summary>
				/// Set by moreButton; Escape and cancelButton clear it and restore the menu.
				/// </summary>
				public static bool morebool = false;
				/// <summary>
				/// Static, so only the first Start in a run can see true; it is cleared there when
				/// "adsBlock" has no saved value.
				/// </summary>
				public static bool isStartup = true;

				void Start ()
				{
								// Overlays are hidden before the branches below decide which menu
								// parts to show.
								quitPanel.SetActive (false);
								soundPanel.SetActive (false);
								Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
								// timeScale and AudioListener.pause are global and persist across
								// scene loads. When the static Settings.over flag is set, this
								// branch undoes a freeze left by a finished game.
								if (Settings.over == true) {
												Time.timeScale = 1;
												AudioListener.pause = false;
												titleImage.SetActive (false);
												soundPanel.SetActive (false);
								} else {
												mainMenuPanel.SetActive (true);
												titleImage.SetActive (true);
								}
		
								// Only the exact string "false" means off. A missing key reads as
								// an empty string, so a first launch treats sound as on.
								if (PlayerPrefs.GetString ("sound") == "false") {
												soundBool = false; 
								} else {

												soundBool = true;
								}

								// Each toggle shows the button that performs the opposite action.
								// With sound off, the "on" button is visible.
								if (soundBool == false) {
												onVolumeButton.SetActive (true);
												offVolumeButton.SetActive (false);
												soundBool = false;
								} else if (soundBool == true) {
												onVolumeButton.SetActive (false);
												offVolumeButton.SetActive (true);
								}
		
								// The music object is switched off before pausing, and switched on
								// before Play. Play has no effect on a source whose object is
								// inactive.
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


								if (PlayerPrefs.GetString ("adsBlock") == string.Empty && isStartup == true) {
												isStartup = false;
								}
		
								// Settings1 sets the listener volume to 0 when sound is off, and
								// that value carries into this scene. Here, and again in every
								// Update, it is set back to 1.
								AudioListener.volume = 1f;

				}

				/// <summary>
				/// Opens the quit prompt and freezes scaled time, which stops Time.deltaTime-driven
				/// motion behind the panel.
				/// </summary>
				public void escape_btn ()
				{
								Time.timeScale = 0;
								quitPanel.SetActive (true);
								mainMenuPanel.SetActive (false);
								titleImage.SetActive (false);
								soundPanel.SetActive (false);
								escape = true;
								soundBool = false;
				}

				/// <summary>
				/// Exact reverse of escape_btn, restoring time and the menu panels.
				/// </summary>
				public void not_escape ()
				{
								Time.timeScale = 1;
								quitPanel.SetActive (false);
								soundPanel.SetActive (false);
								mainMenuPanel.SetActive (true);
								titleImage.SetActive (true);
								escape = false;
								soundBool = true;
				}

				void Update ()
				{
								AudioListener.volume = 1f;
								AudioListener.pause = false;

								// Escape is handled in priority order: l_panel, then tools, then
								// morebool, then the quit toggle. A single press takes only the
								// first branch whose flag is set.
								if (l_panel == true)
								{
												if (Input.GetKeyDown (KeyCode.Escape)) 
												{
														Time.timeScale = 1;
														titleImage.SetActive (true);
														quitPanel.SetActive (false);
														l_panel = false;
												}
				
								} else if (tools == true) {
												if (Input.GetKeyDown (KeyCode.Escape)) {
														Time.timeScale = 1;
														titleImage.SetActive (true);
														quitPanel.SetActive (false);
														soundPanel.SetActive (false);
														tools = false;
												}
								} else if (morebool == true) {
												if (Input.GetKeyDown (KeyCode.Escape)) {
														Time.timeScale = 1;
														titleImage.SetActive (true);
														mainMenuPanel.SetActive (true);
														quitPanel.SetActive (false);
														soundPanel.SetActive (false);
														morePanel.SetActive (false);
														morebool = false;
												}
				
								} else if (Input.GetKeyDown (KeyCode.Escape)) {
												if (escape == false) {
														escape_btn ();
												} else {
														not_escape ();
												}
												print ("me");
				
								}
				}
		
				public void playButton ()
				{
								if (PlayerPrefs.GetString ("sound") == "true") {
												audio.PlayOneShot (sound);
								}
								// Loads the level selection scene by name. The name has to match a
								// scene in the build.
								Application.LoadLevel ("Level Selection"); 

				}

				public void shareButton ()
				{
								if (PlayerPrefs.GetString ("sound") == "true") {
												audio.PlayOneShot (sound);
								}

								SocialNetworks.ShareURL ("Safari Dino Hunting","https://store.example/apps/safari-hunting");
				}

				public void likeButton ()
				{
								if (PlayerPrefs.GetString ("sound") == "true") {
												audio.PlayOneShot (sound);
								}
								Application.OpenURL ("https://social.example/gamestudio"); 
				}
		
				public void toolsButton ()
				{
								if (PlayerPrefs.GetString ("sound") == "true") {
												audio.PlayOneShot (sound);
								}
								// The sound panel opens over the menu without hiding it;
								// crossButton or Escape closes it.
								soundPanel.SetActive (true);
								tools = true;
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

								Application.OpenURL ("https://store.example/dev/gamestudio");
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
								// Quits the running player. Unity ignores this call inside the
								// editor.
								Application.Quit ();
				}

				/// <summary>
				/// Same steps as not_escape plus the click. The sound panel is left as it is.
				/// </summary>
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
								Application.OpenURL ("https://store.example/apps/safari-hunting"); 
				}
		
				public void horseGame ()
				{
								if (PlayerPrefs.GetString ("sound") == "true") {
												audio.PlayOneShot (sound);
								}
								Application.OpenURL ("https://store.example/apps/horse-racing"); 
				}
		
				/// <summary>
				/// Saves immediately, so the choice survives even if the app quits before a normal
				/// save. The object is activated before Play so the source can start.
				/// </summary>
				public void musicOnFunc ()
				{
								if (PlayerPrefs.GetString ("sound") == "true") {
												audio.PlayOneShot (sound);
								}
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
		
				/// <summary>
				/// The click check reads the preference before it is overwritten. Turning sound on
				/// from "false" plays no click, while soundOffFunc still clicks because the key is
				/// still "true" when it checks.
				/// </summary>
				public void soundOnFunc ()
				{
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
		
		
}

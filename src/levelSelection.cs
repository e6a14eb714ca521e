/*
 * Runs a carousel of five hunting levels. Five static flags mark the level on show. nextButton and
 * previousButton move the true flag along the order safari, desert, desert2, safari2, desert3 and
 * swap the matching scene preview objects, while Update redraws the level image, arrows and lock
 * from the flags every frame. Each level after the first unlocks when the previous level's
 * "levelN" key holds "clear". goHuntButton opens the shop only for an unlocked level, and the shop
 * reads the same flags to choose which level scene to load.
 */
using UnityEngine;

public class levelSelection : MonoBehaviour {

	public GameObject music;
	
	public GameObject safariScene;
	public GameObject safariScene2;
	public GameObject desertScene;
	public GameObject desertScene2;
	public GameObject desertScene3;

	public GameObject prevButton;
	public GameObject nxtButton;

	/// <summary>
	/// These flags are static, so the shop scene can still read them after this scene is replaced.
	/// Start resets the carousel to safari every time this scene loads.
	/// </summary>
	public static bool safari;
	public static bool desert;
	public static bool desert2;
	public static bool safari2;
	public static bool desert3;

	public GameObject level1Image;
	public GameObject level2Image;
	public GameObject level3Image;
	public GameObject level4Image;
	public GameObject level5Image;

	public AudioClip sound;
	public AudioSource audio;

	public GameObject Lock;

	public GameObject text;

	// Use this for initialization
	void Start () {
		safari = true;
		desert = false;
		desert2 = false;
		safari2 = false;
		desert3 = false;

		safariScene.SetActive (true);
		desertScene.SetActive (false);
		desertScene2.SetActive (false);
		safariScene2.SetActive (false);
		desertScene3.SetActive (false);
		// Only the exact string "false" mutes the music; a missing key plays it.
		if(PlayerPrefs.GetString("music") == "false")
		{
			music.SetActive(false);
			music.GetComponent<AudioSource>().Pause();
		}
		else
		{
			music.SetActive(true);
			music.GetComponent<AudioSource>().Play();
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Escape goes back to the main menu, with the click sound only when "sound" is exactly
		// "true".
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(PlayerPrefs.GetString("sound") == "true")
			{
				audio.PlayOneShot(sound);
			}
			Application.LoadLevel("Main Menu");
		}
		// These checks are separate ifs rather than an else chain, so the display stays consistent
		// only while a single flag is true. Safari needs no lock and hides the previous arrow;
		// desert3 hides the next arrow.
		if(safari == true){
			prevButton.SetActive(false);
			level1Image.SetActive(true);
			level2Image.SetActive(false);
			level3Image.SetActive(false);
			level4Image.SetActive(false);
			level5Image.SetActive(false);
			nxtButton.SetActive(true);
			Lock.SetActive(false);
		}

		if(desert == true){
			prevButton.SetActive(true);
			level1Image.SetActive(false);
			level2Image.SetActive(true);
			level3Image.SetActive(false);
			level4Image.SetActive(false);
			level5Image.SetActive(false);
			nxtButton.SetActive(true);
			// Level 2 unlocks when "level1" is "clear", and each later level checks the key of the
			// level before it; desert3, for example, checks "level4".
			if(PlayerPrefs.GetString("level1")=="clear")
			{
				Lock.SetActive(false);
			}
			else
			{
				Lock.SetActive(true);
			}
		}

		if(desert2 == true){
			prevButton.SetActive(true);
			level1Image.SetActive(false);
			level2Image.SetActive(false);
			level3Image.SetActive(true);
			level4Image.SetActive(false);
			level5Image.SetActive(false);
			nxtButton.SetActive(true);
			if(PlayerPrefs.GetString("level2")=="clear")
			{
				Lock.SetActive(false);
			}
			else
			{
				Lock.SetActive(true);
			}
		}

		if(safari2 == true){
			prevButton.SetActive(true);
			level1Image.SetActive(false);
			level2Image.SetActive(false);
			level3Image.SetActive(false);
			level4Image.SetActive(true);
			level5Image.SetActive(false);
			nxtButton.SetActive(true);
			if(PlayerPrefs.GetString("level3")=="clear")
			{
				Lock.SetActive(false);
			}
			else
			{
				Lock.SetActive(true);
			}
		}
		if(desert3 == true){
			prevButton.SetActive(true);
			level1Image.SetActive(false);
			level2Image.SetActive(false);
			level3Image.SetActive(false);
			level4Image.SetActive(false);
			level5Image.SetActive(true);
			nxtButton.SetActive(false);
			if(PlayerPrefs.GetString("level4")=="clear")
			{
				Lock.SetActive(false);
			}
			else
			{
				Lock.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Moves forward one level and hides the locked-level notice. When desert3 is showing, no
	/// branch matches and the carousel stays on the last level.
	/// </summary>
	public void nextButton()
	{
		if(PlayerPrefs.GetString("sound") == "true")
		{
			audio.PlayOneShot(sound);
		}
		if(safari == true)
		{
			text.SetActive(false);
			safariScene.SetActive (false);
			desertScene.SetActive (true);
			desertScene2.SetActive(false);
			safariScene2.SetActive(false);
			desert = true;
			safari = false;
			desert2 = false;
			safari2 = false;
		}
		else if(desert == true)
		{
			text.SetActive(false);
			safariScene.SetActive (false);
			desertScene.SetActive (false);
			desertScene2.SetActive(true);
			safariScene2.SetActive(false);
			desert = false;
			safari = false;
			desert2 = true;	
			safari2 = false;
		}
		else if(desert2 == true)
		{
			text.SetActive(false);
			safariScene.SetActive (false);
			desertScene.SetActive (false);
			desertScene2.SetActive(false);
			safariScene2.SetActive(true);
			desert = false;
			safari = false;
			desert2 = false;	
			safari2 = true;
		}
		else if(safari2 == true)
		{
			text.SetActive(false);
			safariScene.SetActive (false);
			desertScene.SetActive (false);
			desertScene2.SetActive(false);
			safariScene2.SetActive(false);
			// Only this branch shows desertScene3, and it is the only place desert3 becomes true.
			desertScene3.SetActive(true);
			desert = false;
			safari = false;
			desert2 = false;	
			safari2 = false;
			desert3 = true;
		}
		
		
	}
	
	/// <summary>
	/// Moves back one level. When safari is showing, no branch matches and nothing changes.
	/// </summary>
	public void previousButton()
	{

		if(PlayerPrefs.GetString("sound") == "true")
		{
			audio.PlayOneShot(sound);
		}
		if(desert2 == true)
		{
			text.SetActive(false);
			desertScene2.SetActive(false);
			desertScene.SetActive(true);
			safariScene.SetActive (false);
			safariScene2.SetActive(false);
			safari = false;
			desert = true;
			desert2 = false;	
			safari2 = false;
			desert3 = false;
		}
		else if(desert == true)
		{
			text.SetActive(false);
			desertScene2.SetActive(false);
			desertScene.SetActive(false);
			safariScene.SetActive(true);
			safariScene2.SetActive(false);
			safari = true;
			desert = false;
			desert2 = false;	
			safari2 = false;
			desert3 = false;
		}
		else if(safari2 == true)
		{
			text.SetActive(false);
			desertScene2.SetActive(true);
			desertScene.SetActive(false);
			safariScene.SetActive(false);
			safariScene2.SetActive(false);
			safari = false;
			desert = false;
			desert2 = true;	
			safari2 = false;
			desert3 = false;
		}
		else if(desert3 == true)
		{
			text.SetActive(false);
			desertScene2.SetActive(false);
			desertScene.SetActive(false);
			safariScene.SetActive(false);
			safariScene2.SetActive(true);
			// desertScene3 is hidden only here, when stepping back from the last level.
			desertScene3.SetActive (false);
			safari = false;
			desert = false;
			desert2 = false;	
			safari2 = true;
			desert3 = false;
		}
	}
	
	public void backButton()
	{
		if(PlayerPrefs.GetString("sound") == "true")
		{
			audio.PlayOneShot(sound);
		}
		Application.LoadLevel ("Main Menu");
	}
	
	/// <summary>
	/// Safari always opens the shop. Each other level opens it only when the previous level's key
	/// is "clear"; otherwise the notice text is shown and the scene stays.
	/// </summary>
	public void goHuntButton()
	{
		if(PlayerPrefs.GetString("sound") == "true")
		{
			audio.PlayOneShot(sound);
		}
		if(safari == true)
		{

			Application.LoadLevel ("Shop");
		}else if(desert == true)
		{
			if(PlayerPrefs.GetString("level1")=="clear"){
				Application.LoadLevel ("Shop");
			}
			else
			{
				text.SetActive(true);
			}
		}
		else if(desert2 == true)
		{
			if(PlayerPrefs.GetString("level2")=="clear")
			{
				Application.LoadLevel ("Shop");
			}
			else
			{
				text.SetActive(true);
			}
		}
		else if(safari2 == true)
		{
			if(PlayerPrefs.GetString("level3")=="clear")
			{
				Application.LoadLevel ("Shop");
			}
			else
			{
				text.SetActive(true);
			}
		}
		else if(desert3 == true)
		{
			if(PlayerPrefs.GetString("level4")=="clear"){
				Application.LoadLevel ("Shop");
			}
			else
			{
				text.SetActive(true);
			}
		}


	}
}

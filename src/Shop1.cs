/*
 * Runs the weapon shop screen. It loads the saved cash balance and shows the rifle model and stats
 * panel that match the saved "Gun" value. The player can then preview, buy and equip six rifles
 * and launch the level chosen on the level selection screen. Each rifleN button handler sets one
 * of the static gunN flags and shows that rifle's model and stats, plus its buy panel for rifles 2
 * to 6. Each buyButtonN handler takes a price from the static cash and records ownership under a
 * "BuyN" key, and Update polls these flags and keys every frame to refresh the locks and save the
 * equipped rifle.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shop1 : MonoBehaviour {

	public GameObject music;
	/// <summary>
	/// Rifle1 to Rifle6 are the displayed models; Start and every rifleN handler leave at most one
	/// of them active.
	/// </summary>
	public GameObject Rifle1;
	public GameObject Rifle2;
	/// <summary>
	/// Each RifleNLock is shown or hidden every frame by Update, depending on whether the matching
	/// "BuyN" key holds the rifle number as a string.
	/// </summary>
	public GameObject Rifle2Lock;
	/// <summary>
	/// Each BuyPanelN opens when its rifle button is pressed. It closes through exitButton, through
	/// another rifle button, or through Update once the rifle is owned.
	/// </summary>
	public GameObject BuyPanel2;
	public GameObject Rifle3;
	public GameObject Rifle3Lock;
	public GameObject BuyPanel3;
	public GameObject Rifle4;
	public GameObject Rifle4Lock;
	public GameObject BuyPanel4;
	public GameObject Rifle5;
	public GameObject Rifle5Lock;
	public GameObject BuyPanel5;
	public GameObject Rifle6;
	public GameObject Rifle6Lock;
	public GameObject BuyPanel6;

	/// <summary>
	/// One stats panel per rifle, switched on and off together with the matching model.
	/// </summary>
	public GameObject gunStats1;
	public GameObject gunStats2;
	public GameObject gunStats3;
	public GameObject gunStats4;
	public GameObject gunStats5;
	public GameObject gunStats6;

	
	/// <summary>
	/// These flags are static, so a scene reload does not clear them and Start never resets them.
	/// The rifle buttons set exactly one of them, and Update reads them every frame to decide which
	/// rifle to save as "Gun".
	/// </summary>
	static public bool gun1;
	static public bool gun2;
	static public bool gun3;
	static public bool gun4;
	static public bool gun5;
	static public bool gun6;

	static public bool gunNum;
	/// <summary>
	/// Refreshed every frame from cash.
	/// </summary>
	public Text cashier;
	/// <summary>
	/// Shown when a purchase is tried without enough cash, and hidden again by exitButton.
	/// </summary>
	public GameObject EnoughCashImage;

	public AudioClip sound;
	public AudioSource audio;

	/// <summary>
	/// In-memory balance shared as a static. It is written back to the "Cash" key in Start and
	/// after each successful purchase.
	/// </summary>
	public static int cash;

	// Use this for initialization
	void Start () {
		// GetInt returns 0 for a missing key, so the HasKey check is what separates a first run,
		// which gets 1500, from a saved balance of 0.
		cash = PlayerPrefs.GetInt ("Cash");
		if (!PlayerPrefs.HasKey ("Cash")) {
			cash = 1500;
		}

		// Every model and stats panel is hidden first, so only the one picked from "Gun" below
		// ends up visible.
		Rifle1.SetActive (false);
		Rifle2.SetActive (false);
		Rifle3.SetActive (false);
		Rifle4.SetActive (false);
		Rifle5.SetActive (false);
		Rifle6.SetActive (false);

		gunStats1.SetActive (false);
		gunStats2.SetActive (false);
		gunStats3.SetActive (false);
		gunStats4.SetActive (false);
		gunStats5.SetActive (false);
		gunStats6.SetActive (false);


		// A stored "Gun" of 0, which includes a missing key, means no rifle was ever saved. Rifle
		// 1 becomes the default and is saved right away.
		if (PlayerPrefs.GetInt ("Gun") == 0) {
			PlayerPrefs.SetInt ("Gun", 1);
			PlayerPrefs.Save ();
			Rifle1.SetActive (true);
			gunStats1.SetActive (true);
		}

		// Saving here makes a first run's starting 1500 persist.
		PlayerPrefs.SetInt ("Cash", cash);
		PlayerPrefs.Save ();

		// Only the exact string "false" mutes the music; a missing "music" key plays it.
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
		// For example, a saved "Gun" of 3 skips this check and the first branch below, then
		// activates Rifle3 and gunStats3. A value outside 1 to 6 leaves every model hidden.
		if(PlayerPrefs.GetInt ("Gun") == 1)
		{
			Rifle1.SetActive (true);
			gunStats1.SetActive (true);
		}
		if(PlayerPrefs.GetInt ("Gun") == 2)
		{
			Rifle2.SetActive(true);
			gunStats2.SetActive (true);
		}
		else if(PlayerPrefs.GetInt ("Gun") == 3)
		{
			Rifle3.SetActive(true);
			gunStats3.SetActive (true);
		}
		else if(PlayerPrefs.GetInt ("Gun") == 4)
		{
			Rifle4.SetActive(true);
			gunStats4.SetActive (true);
		}
		else if(PlayerPrefs.GetInt ("Gun") == 5)
		{
			Rifle5.SetActive(true);
			gunStats5.SetActive (true);
		}
		else if(PlayerPrefs.GetInt ("Gun") == 6)
		{
			Rifle6.SetActive(true);
			gunStats6.SetActive (true);
		}
	}
	// Update is called once per frame
	void Update () {
		// Escape returns to the level selection scene. The click sound plays only when "sound" is
		// exactly "true", the same rule every handler here uses.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(PlayerPrefs.GetString("sound") == "true")
			{
				audio.PlayOneShot(sound);
			}
			Application.LoadLevel("Level Selection");
		}
		cashier.text = "" + cash.ToString();
		print (""+PlayerPrefs.GetInt("Cash")+" totalcash : " + cash);
		// Ownership is stored as the rifle number in string form, for example "Buy3" holding "3".
		// Any other value, or no key at all, shows the lock.
		if(PlayerPrefs.GetString("Buy2") == "2")
		{
			Rifle2Lock.SetActive(false);
		}
		else
		{
			Rifle2Lock.SetActive(true);
		}

		if(PlayerPrefs.GetString("Buy3") == "3")
		{
			Rifle3Lock.SetActive(false);
		}
		else
		{
			Rifle3Lock.SetActive(true);
		}

		if(PlayerPrefs.GetString("Buy4") == "4")
		{
			Rifle4Lock.SetActive(false);
		}
		else
		{
			Rifle4Lock.SetActive(true);
		}
		if(PlayerPrefs.GetString("Buy5") == "5")
		{
			Rifle5Lock.SetActive(false);
		}
		else
		{
			Rifle5Lock.SetActive(true);
		}
		if(PlayerPrefs.GetString("Buy6") == "6")
		{
			Rifle6Lock.SetActive(false);
		}
		else
		{
			Rifle6Lock.SetActive(true);
		}
		// Only the first true flag in this chain is acted on. Rifle 1 is saved as "Gun" whenever
		// it is flagged, but rifles 2 to 6 are saved only once their "BuyN" key shows ownership,
		// so previewing an unbought rifle leaves the earlier "Gun" value in place. Because this
		// runs every frame, a purchase made while its buy panel is open is picked up on the next
		// frame: the panel closes and the rifle is equipped.
		if(gun1 == true)
		{
			PlayerPrefs.SetInt ("Gun", 1);
			PlayerPrefs.Save ();
		}
		else if(gun2 == true)
		{
			if(PlayerPrefs.GetString("Buy2") == "2")  // if purchased
			{
				BuyPanel2.SetActive(false);
				Rifle2Lock.SetActive(false);
				PlayerPrefs.SetInt ("Gun", 2);
				PlayerPrefs.Save ();
			}
		}
		else if(gun3 == true)
		{
			if(PlayerPrefs.GetString("Buy3") == "3")  // if purchased
			{
				BuyPanel3.SetActive(false);
				Rifle3Lock.SetActive(false);
				PlayerPrefs.SetInt ("Gun", 3);
				PlayerPrefs.Save ();
			}
		}
		else if(gun4 == true)
		{
			if(PlayerPrefs.GetString("Buy4") == "4")  // if purchased
			{
				BuyPanel4.SetActive(false);
				Rifle4Lock.SetActive(false);
				PlayerPrefs.SetInt ("Gun", 4);
				PlayerPrefs.Save ();
			}
		}
		else if(gun5 == true)
		{
			if(PlayerPrefs.GetString("Buy5") == "5")  // if purchased
			{
				BuyPanel5.SetActive(false);
				Rifle5Lock.SetActive(false);
				PlayerPrefs.SetInt ("Gun", 5);
				PlayerPrefs.Save ();
			}
		}
		else if(gun6 == true)
		{
			if(PlayerPrefs.GetString("Buy6") == "6")  // if purchased
			{
				BuyPanel6.SetActive(false);
				Rifle6Lock.SetActive(false);
				PlayerPrefs.SetInt ("Gun", 6);
				PlayerPrefs.Save ();
			}
		}
	}

	/// <summary>
	/// Handler for the default rifle. It flags rifle 1, closes every buy panel, shows only rifle
	/// 1's model and stats, and saves "Gun" as 1 immediately, because this rifle needs no purchase.
	/// </summary>
	public void rifle1()
	{
		if(PlayerPrefs.GetString("sound") == "true")
		{
			audio.PlayOneShot(sound);
		}
		gun1 = true;
		gun2 = false;
		gun3 = false;
		gun4 = false;
		gun5 = false;
		gun6 = false;
		BuyPanel2.SetActive(false);
		BuyPanel3.SetActive(false);
		BuyPanel4.SetActive(false);
		BuyPanel5.SetActive(false);
		BuyPanel6.SetActive(false);
		Rifle1.SetActive (true);
		Rifle2.SetActive (false);
		Rifle3.SetActive (false);
		Rifle4.SetActive (false);
		Rifle5.SetActive (false);
		Rifle6.SetActive (false);

		gunStats1.SetActive(true);
		gunStats2.SetActive(false);
		gunStats3.SetActive(false);
		gunStats4.SetActive(false);
		gunStats5.SetActive(false);
		gunStats6.SetActive(false);

		PlayerPrefs.SetInt ("Gun", 1);
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Previews rifle 2: it flags it, opens its buy panel and shows only its model and stats. It
	/// does not write "Gun" itself; Update does that once "Buy2" holds "2".
	/// </summary>
	public void rifle2()
	{
		if(PlayerPrefs.GetString("sound") == "true")
		{
			audio.PlayOneShot(sound);
		}
		gun1 = false;
		gun2 = true;
		gun3 = false;
		gun4 = false;
		gun5 = false;
		gun6 = false;
		BuyPanel2.SetActive(true);
		BuyPanel3.SetActive(false);
		BuyPanel4.SetActive(false);
		BuyPanel5.SetActive(false);
		BuyPanel6.SetActive(false);
		Rifle2.SetActive (true);
		Rifle1.SetActive (false);
		Rifle3.SetActive (false);
		Rifle4.SetActive (false);
		Rifle5.SetActive (false);
		Rifle6.SetActive (false);
		gunStats2.SetActive (true);
		gunStats3.SetActive (false);
		gunStats4.SetActive (false);
		gunStats5.SetActive (false);
		gunStats6.SetActive (false);
		gunStats1.SetActive (false);
	}
	/// <summary>
	/// Same preview as rifle2 for rifle 3, opening BuyPanel3 and hiding the other panels.
	/// </summary>
	public void rifle3()
	{
		if(PlayerPrefs.GetString("sound") == "true")
		{
			audio.PlayOneShot(sound);
		}
		BuyPanel2.SetActive(false);
		BuyPanel3.SetActive(true);
		BuyPanel4.SetActive(false);
		BuyPanel5.SetActive(false);
		BuyPanel6.SetActive(false);
		gun1 = false;
		gun2 = false;
		gun3 = true;
		gun4 = false;
		gun5 = false;
		gun6 = false;
		Rifle3.SetActive (true);
		Rifle2.SetActive (false);
		Rifle1.SetActive (false);
		Rifle4.SetActive (false);
		Rifle5.SetActive (false);
		Rifle6.SetActive (false);
		gunStats3.SetActive (true);
		gunStats1.SetActive (false);
		gunStats2.SetActive (false);
		gunStats4.SetActive (false);
		gunStats5.SetActive (false);
		gunStats6.SetActive (false);
	}
	/// <summary>
	/// Same preview pattern for rifle 4, with BuyPanel4 opened.
	/// </summary>
	public void rifle4()
	{
		if(PlayerPrefs.GetString("sound") == "true")
		{
			audio.PlayOneShot(sound);
		}
		BuyPanel2.SetActive(false);
		BuyPanel3.SetActive(false);
		BuyPanel4.SetActive(true);
		BuyPanel5.SetActive(false);
		BuyPanel6.SetActive(false);
		gun1 = false;
		gun2 = false;
		gun3 = false;
		gun4 = true;
		gun5 = false;
		gun6 = false;
		Rifle4.SetActive (true);
		Rifle2.SetActive (false);
		Rifle3.SetActive (false);
		Rifle1.SetActive (false);
		Rifle5.SetActive (false);
		Rifle6.SetActive (false);
		gunStats4.SetActive (true);
		gunStats1.SetActive (false);
		gunStats2.SetActive (false);
		gunStats3.SetActive (false);
		gunStats5.SetActive (false);
		gunStats6.SetActive (false);
	}
	/// <summary>
	/// Same preview pattern for rifle 5, with BuyPanel5 opened.
	/// </summary>
	public void rifle5()
	{
		if(PlayerPrefs.GetString("sound") == "true")
		{
			audio.PlayOneShot(sound);
		}
		BuyPanel2.SetActive(false);
		BuyPanel3.SetActive(false);
		BuyPanel4.SetActive(false);
		BuyPanel5.SetActive(true);
		BuyPanel6.SetActive(false);
		gun1 = false;
		gun2 = false;
		gun3 = false;
		gun4 = false;
		gun5 = true;
		gun6 = false;
		Rifle5.SetActive (true);
		Rifle2.SetActive (false);
		Rifle3.SetActive (false);
		Rifle4.SetActive (false);
		Rifle1.SetActive (false);
		Rifle6.SetActive (false);
		gunStats5.SetActive (true);
		gunStats1.SetActive (false);
		gunStats2.SetActive (false);
		gunStats3.SetActive (false);
		gunStats4.SetActive (false);
		gunStats6.SetActive (false);
	}
	/// <summary>
	/// Same preview pattern for rifle 6, with BuyPanel6 opened.
	/// </summary>
	public void rifle6()
	{
		if(PlayerPrefs.GetString("sound") == "true")
		{
			audio.PlayOneShot(sound);
		}
		BuyPanel2.SetActive(false);
		BuyPanel3.SetActive(false);
		BuyPanel4.SetActive(false);
		BuyPanel5.SetActive(false);
		BuyPanel6.SetActive(true);
		gun1 = false;
		gun2 = false;
		gun3 = false;
		gun4 = false;
		gun5 = false;
		gun6 = true;
		Rifle6.SetActive (true);
		Rifle2.SetActive (false);
		Rifle3.SetActive (false);
		Rifle4.SetActive (false);
		Rifle5.SetActive (false);
		Rifle1.SetActive (false);
		gunStats6.SetActive (true);
		gunStats1.SetActive (false);
		gunStats2.SetActive (false);
		gunStats3.SetActive (false);
		gunStats4.SetActive (false);
		gunStats5.SetActive (false);
	}

	/// <summary>
	/// Closes the buy panel of whichever rifle from 2 to 6 is flagged, and hides the
	/// not-enough-cash notice with it. With rifle 1 flagged, or no flag set, nothing is hidden.
	/// </summary>
	public void exitButton()
	{
		if(PlayerPrefs.GetString("sound") == "true")
		{
			audio.PlayOneShot(sound);
		}
		if(gun2 == true)
		{
			BuyPanel2.SetActive(false);
			EnoughCashImage.SetActive(false);
		}
		if(gun3 == true)
		{
			BuyPanel3.SetActive(false);
			EnoughCashImage.SetActive(false);
		}
		if(gun4 == true)
		{
			BuyPanel4.SetActive(false);
			EnoughCashImage.SetActive(false);
		}
		if(gun5 == true)
		{
			BuyPanel5.SetActive(false);
			EnoughCashImage.SetActive(false);
		}
		if(gun6 == true)
		{
			BuyPanel6.SetActive(false);
			EnoughCashImage.SetActive(false);
		}
	}

	/// <summary>
	/// Buys rifle 2 for 1000. Starting from cash 1500, the balance drops to 500 and both "Cash" and
	/// "Buy2" are saved. On the next frame Update hides the lock and, if rifle 2 is still flagged,
	/// equips it. With cash 999 nothing is charged and the notice appears instead.
	/// </summary>
	public void buyButton2()
	{
		if(PlayerPrefs.GetString("sound") == "true")
		{
			audio.PlayOneShot(sound);
		}
		// The check is inclusive, so a balance of exactly 1000 is enough and leaves 0.
		if(cash >= 1000)
		{
			cash = cash - 1000;
			PlayerPrefs.SetInt ("Cash", cash);
			PlayerPrefs.Save ();
			PlayerPrefs.SetString ("Buy2", "2");
			PlayerPrefs.Save ();
		}
		else
		{
			EnoughCashImage.SetActive(true);
		}
	}

	/// <summary>
	/// Same flow as buyButton2, with price 3000 and key "Buy3".
	/// </summary>
	public void buyButton3()
	{
		if(PlayerPrefs.GetString("sound") == "true")
		{
			audio.PlayOneShot(sound);
		}
		print ("ok");
		if(cash >= 3000)
		{
			cash = cash - 3000;
			PlayerPrefs.SetInt ("Cash", cash);
			PlayerPrefs.Save ();
			PlayerPrefs.SetString ("Buy3", "3");
			PlayerPrefs.Save ();
		}
		else
		{
			EnoughCashImage.SetActive(true);
		}
	}

	/// <summary>
	/// Same flow, with price 4000 and key "Buy4".
	/// </summary>
	public void buyButton4()
	{
		if(PlayerPrefs.GetString("sound") == "true")
		{
			audio.PlayOneShot(sound);
		}
		if(cash >= 4000)
		{
			cash = cash - 4000;
			PlayerPrefs.SetInt ("Cash", cash);
			PlayerPrefs.Save ();
			PlayerPrefs.SetString ("Buy4", "4");
			PlayerPrefs.Save ();
		}
		else
		{
			EnoughCashImage.SetActive(true);
		}
	}

	/// <summary>
	/// Same flow, with price 5000 and key "Buy5".
	/// </summary>
	public void buyButton5()
	{
		if(PlayerPrefs.GetString("sound") == "true")
		{
			audio.PlayOneShot(sound);
		}
		if(cash >= 5000)
		{
			cash = cash - 5000;
			PlayerPrefs.SetInt ("Cash", cash);
			PlayerPrefs.Save ();
			PlayerPrefs.SetString ("Buy5", "5");
			PlayerPrefs.Save ();
		}
		else
		{
			EnoughCashImage.SetActive(true);
		}
	}

	/// <summary>
	/// Same flow, with price 6000 and key "Buy6".
	/// </summary>
	public void buyButton6()
	{
		if(PlayerPrefs.GetString("sound") == "true")
		{
			audio.PlayOneShot(sound);
		}
		if(cash >= 6000)
		{
			cash = cash - 6000;
			PlayerPrefs.SetInt ("Cash", cash);
			PlayerPrefs.Save ();
			PlayerPrefs.SetString ("Buy6", "6");
			PlayerPrefs.Save ();
		}
		else
		{
			EnoughCashImage.SetActive(true);
		}
	}
	/// <summary>
	/// Returns to the level selection scene, the same as pressing Escape.
	/// </summary>
	public void backButton()
	{
		if(PlayerPrefs.GetString("sound") == "true")
		{
			audio.PlayOneShot(sound);
		}
		Application.LoadLevel ("Level Selection");
	}

	/// <summary>
	/// Reads levelSelection's static flags in the order safari, desert, desert2, safari2, desert3.
	/// The first true flag saves its level number (1 to 5) under "level" and loads its scene. If no
	/// flag is true, nothing loads.
	/// </summary>
	public void goHuntButton()
	{
		if(PlayerPrefs.GetString("sound") == "true")
		{
			audio.PlayOneShot(sound);
		}
		if(levelSelection.safari == true)
		{
			PlayerPrefs.SetInt ("level", 1);
			PlayerPrefs.Save();
			Application.LoadLevel ("Safari Dino Hunting");
			Settings.playScene = true;
		}
		else if(levelSelection.desert == true)
		{
			PlayerPrefs.SetInt ("level", 2);
			PlayerPrefs.Save();
			Application.LoadLevel ("Desert Dino Hunting");
			Settings.playScene = true;
		}
		else if(levelSelection.desert2 == true)
		{
			PlayerPrefs.SetInt("level", 3);
			PlayerPrefs.Save();
			Application.LoadLevel("Desert Dino Hunting 1");
			Settings.playScene = true;
		}
		else if(levelSelection.safari2 == true)
		{
			PlayerPrefs.SetInt ("level", 4);
			PlayerPrefs.Save();
			Application.LoadLevel ("Safari Dino Hunting 1");	
			Settings.playScene = true;
		}
		else if(levelSelection.desert3 == true)
		{
			PlayerPrefs.SetInt ("level", 5);
			PlayerPrefs.Save();
			Application.LoadLevel ("Desert Dino Hunting 2");	
			Settings.playScene = true;
		}
	}

}

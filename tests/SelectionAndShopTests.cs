/*
 * Covers the Level Selection and Shop scenes reached between the menu and a hunt. Level Selection
 * steps through five levels with next and previous buttons, locks any level whose predecessor is
 * not saved as "clear", and opens the Shop only for unlocked levels. The Shop reads and writes
 * cash, the chosen rifle and the owned rifles in PlayerPrefs. Hunt then stores the level number
 * and loads that level's scene.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SelectionAndShopTests : GameTest
{
	/// <summary>
	/// rifles.Single(Shown) checks that exactly one of these six rifle models is visible.
	/// </summary>
	static readonly string[] rifles = { "Rifle1", "Rifle2", "Rifle3", "Rifle4", "Rifle5", "Rifle6" };

	[Fact]
	public void LevelSelectionStartsAtTheSafariWithMusicAsSaved ()
	{
		PlayerPrefs.SetString ("music", "false");
		Host.Open ("Level Selection");
		Assert.True (Shown ("safariScene") && Shown ("level1Image") && Shown ("nxtButton"));
		Assert.False (Shown ("desertScene") || Shown ("prevButton") || Shown ("Lock"));
		Assert.False (Shown ("music") || Part<AudioSource> ("music").isPlaying);
	}

	[Fact]
	public void NextAndPreviousWalkTheFiveLevels ()
	{
		var scenes = new[] { "safariScene", "desertScene", "desertScene2", "safariScene2", "desertScene3" };
		Host.Open ("Level Selection");
		// Levels 2 to 5 all show the lock here because no level is saved as clear.
		for (int level = 2; level <= 5; level++) {
			Run ("click nextButton");
			Assert.Equal (scenes [level - 1], scenes.Single (Shown));
			Assert.True (Shown ("level" + level + "Image") && Shown ("prevButton") && Shown ("Lock"));
		}
		Assert.False (Shown ("nxtButton"));
		for (int level = 4; level >= 1; level--) {
			Run ("click previousButton");
			Assert.Equal (scenes [level - 1], scenes.Single (Shown));
			Assert.True (Shown ("level" + level + "Image") && Shown ("nxtButton"));
		}
		Assert.False (Shown ("prevButton") || Shown ("Lock"));
	}

	[Fact]
	public void GoHuntOpensTheShopForAnOpenLevelOnly ()
	{
		Host.Open ("Level Selection");
		// Level 2 is locked, so Go Hunt shows the text object and the scene stays the same, while
		// level 1 opens the Shop.
		Run ("click nextButton", "click goHuntButton");
		Assert.True (Shown ("text"));
		Assert.Equal ("Level Selection", Application.loadedLevelName);
		Run ("click previousButton", "click goHuntButton");
		Assert.Equal ("Shop", Application.loadedLevelName);
	}

	[Fact]
	public void EachLevelIsLockedUntilTheOneBeforeIsClear ()
	{
		// With levels 1 and 3 clear, levels 2 and 4 are open and levels 3 and 5 are locked, since
		// each level checks only the level before it.
		PlayerPrefs.SetString ("level1", "clear");
		PlayerPrefs.SetString ("level3", "clear");
		for (int level = 2; level <= 5; level++) {
			Host.Open ("Level Selection");
			for (int i = 1; i < level; i++) {
				Run ("click nextButton");
			}
			bool locked = level == 3 || level == 5;
			Assert.Equal (locked, Shown ("Lock"));
			Run ("click goHuntButton");
			Assert.Equal (locked ? "Level Selection" : "Shop", Application.loadedLevelName);
		}
	}

	[Fact]
	public void BackOrEscapeLoadsTheMainMenu ()
	{
		foreach (var command in new[] { "click backButton", "key escape" }) {
			Host.Open ("Level Selection");
			Run (command);
			Assert.Equal ("Main Menu", Application.loadedLevelName);
		}
	}

	[Fact]
	public void ShopStartsWithTheDefaultCashAndRifle ()
	{
		Host.Open ("Shop");
		// A first visit seeds Cash with 1500 and Gun with 1, writes both back and shows rifle 1.
		Assert.Equal ("1500", Part<Text> ("cashier").text);
		Assert.Equal (1500, PlayerPrefs.GetInt ("Cash"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Gun"));
		Assert.Equal ("Rifle1", rifles.Single (Shown));
		Assert.True (Shown ("gunStats1") && Part<AudioSource> ("music").isPlaying);
	}

	[Fact]
	public void ShopStartReadsBackTheSavedCashRifleAndMusic ()
	{
		PlayerPrefs.SetInt ("Cash", 2500);
		PlayerPrefs.SetInt ("Gun", 4);
		PlayerPrefs.SetString ("music", "false");
		Host.Open ("Shop");
		Assert.Equal ("2500", Part<Text> ("cashier").text);
		Assert.Equal ("Rifle4", rifles.Single (Shown));
		Assert.True (Shown ("gunStats4"));
		Assert.False (Shown ("gunStats1") || Part<AudioSource> ("music").isPlaying);
	}

	[Fact]
	public void PickingARifleShowsItAndSavesItWhenOwned ()
	{
		// Buy3 saved as "3" marks rifle 3 as owned. Picking rifle 2, which is not owned, shows it
		// with its buy panel and lock but leaves Gun at 1; picking the owned rifle 3 or rifle 1
		// saves it as Gun.
		PlayerPrefs.SetString ("Buy3", "3");
		Host.Open ("Shop");
		Run ("click rifle2");
		Assert.Equal ("Rifle2", rifles.Single (Shown));
		Assert.True (Shown ("gunStats2") && Shown ("BuyPanel2") && Shown ("Rifle2Lock"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Gun"));
		Run ("click rifle3");
		Assert.Equal ("Rifle3", rifles.Single (Shown));
		Assert.False (Shown ("BuyPanel3") || Shown ("Rifle3Lock") || Shown ("BuyPanel2"));
		Assert.Equal (3, PlayerPrefs.GetInt ("Gun"));
		Run ("click rifle1");
		Assert.Equal ("Rifle1", rifles.Single (Shown));
		Assert.Equal (1, PlayerPrefs.GetInt ("Gun"));
	}

	[Fact]
	public void BuyingLowersTheCashOrShowsThatItIsShort ()
	{
		Host.Open ("Shop");
		// Rifle 2 costs 1000, so 1500 leaves 500, stores Buy2 and equips the rifle. Rifle 3 then
		// shows the short-cash image and stores nothing.
		Run ("click rifle2", "click buyButton2");
		Assert.Equal (500, PlayerPrefs.GetInt ("Cash"));
		Assert.Equal ("500", Part<Text> ("cashier").text);
		Assert.Equal ("2", PlayerPrefs.GetString ("Buy2"));
		Assert.Equal (2, PlayerPrefs.GetInt ("Gun"));
		Assert.False (Shown ("Rifle2Lock"));
		Run ("click rifle3", "click buyButton3");
		Assert.True (Shown ("EnoughCashImage"));
		Assert.Equal (500, PlayerPrefs.GetInt ("Cash"));
		Assert.Equal ("", PlayerPrefs.GetString ("Buy3"));
		Run ("click exitButton");
		Assert.False (Shown ("BuyPanel3") || Shown ("EnoughCashImage"));
	}

	[Fact]
	public void EachRifleCostsItsPrice ()
	{
		// prices[rifle - 2] is the price of rifles 2 to 6. Each rifle is tried from cleared
		// PlayerPrefs with one less than its price and with exactly its price. For example, rifle
		// 4 fails at 3999 and buys at 4000, leaving Shop1.cash at 0.
		var prices = new[] { 1000, 3000, 4000, 5000, 6000 };
		for (int rifle = 2; rifle <= 6; rifle++) {
			foreach (var cash in new[] { prices [rifle - 2] - 1, prices [rifle - 2] }) {
				PlayerPrefs.DeleteAll ();
				PlayerPrefs.SetInt ("Cash", cash);
				Host.Open ("Shop");
				Run ("click rifle" + rifle, "click buyButton" + rifle);
				bool bought = cash == prices [rifle - 2];
				Assert.Equal (bought ? rifle.ToString () : "", PlayerPrefs.GetString ("Buy" + rifle));
				Assert.Equal (bought ? 0 : cash, Shop1.cash);
				Assert.Equal (!bought, Shown ("EnoughCashImage"));
			}
		}
	}

	[Fact]
	public void ShopBackOrEscapeLoadsTheLevelSelection ()
	{
		foreach (var command in new[] { "click backButton", "key escape" }) {
			Host.Open ("Shop");
			Run (command);
			Assert.Equal ("Level Selection", Application.loadedLevelName);
		}
	}

	[Fact]
	public void GoHuntSavesTheChosenLevelAndLoadsItsScene ()
	{
		// For each level, the loaded scene must match huntScenes[level - 1] and the "level" key
		// must hold the level number.
		for (int level = 1; level <= 5; level++) {
			Hunt (level);
			Assert.Equal (huntScenes [level - 1], Application.loadedLevelName);
			Assert.Equal (level, PlayerPrefs.GetInt ("level"));
		}
	}
}

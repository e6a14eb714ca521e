/*
 * Checks the hunt scenes by driving them with the host's commands: the kill target text, the rifle
 * and sound, pause and resume, fuel, and level clear and failure, with the scene changes they lead
 * to. Each test reaches a level through Hunt. Waits are seconds divided into 0.02-second frames,
 * so a pair such as 2.9 then 0.1 seconds brackets a timer due at 3 seconds. Tests set
 * AS_Bullet.countKilledDino directly to reach a target without shooting every dinosaur.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HuntingTests : GameTest
{
	[Fact]
	public void LevelStartsWithTheSavedLevelRifleAndSound ()
	{
		PlayerPrefs.SetInt ("Gun", 5);
		PlayerPrefs.SetString ("sound", "true");
		Hunt (4);
		Assert.Equal ("Hunt 10 Dinosaurs ", Part<Text> ("targetStag").text);
		// Single requires exactly one of Rifle1 to Rifle6 to be active, and with Gun saved as 5 it
		// must be Rifle5.
		Assert.Equal ("Rifle5", Enumerable.Range (1, 6).Select (n => "Rifle" + n).Single (Shown));
		Assert.Equal (1, AudioListener.volume);
		Assert.Contains ("Ad HideBanner", Printed);
		Assert.True (Shown ("player") && !Shown ("cam2"));
		var stag = Part<AudioSource> ("stag");
		// The stag sound is expected to play after 1 second and, once paused, to stay paused for
		// 2.9 seconds and play again by 3.0.
		Run ("wait 1");
		Assert.True (stag.isPlaying);
		stag.Pause ();
		Run ("wait 2.9");
		Assert.False (stag.isPlaying);
		Run ("wait 0.1");
		Assert.True (stag.isPlaying);
	}

	[Fact]
	public void SoundSavedOffMutesTheLevelAndKeepsItPausedOnResume ()
	{
		PlayerPrefs.SetString ("sound", "false");
		Hunt (1);
		Assert.Equal (0, AudioListener.volume);
		Run ("click PauseButton", "click ResumeButton");
		Assert.True (AudioListener.pause);
	}

	[Fact]
	public void TargetHidesAfterThreeSecondsAndTheCounterShowsKills ()
	{
		Hunt (3);
		var target = Part<Text> ("targetStag");
		Assert.Equal ("Hunt 8 Dinosaurs ", target.text);
		Run ("wait 2.9");
		Assert.True (target.enabled);
		Run ("wait 0.1");
		Assert.False (target.enabled);
		Assert.Equal ("0/15", Part<Text> ("killedStag").text);
		// The bullet's hit raises countKilledDino, and the frame after the shot is expected to
		// show it in the counter.
		Run ("shoot dino1");
		Assert.Equal ("1/15", Part<Text> ("killedStag").text);
	}

	[Fact]
	public void AShotKillsADinosaurAndAlertsTheHerdAndAHeadShotIsMarked ()
	{
		Hunt (1);
		Run ("shoot dino1");
		// Null because Destroy removes an object from Engine.objects at once.
		Assert.Null (Get ("dino1"));
		Assert.Null (Get ("AS_Bullet(Clone)"));
		Assert.Equal (1, AS_Bullet.countKilledDino);
		Assert.True (AS_Bullet.alert);
		// The Head placeholder has no hoMove, since its name does not start with "dino", so it
		// survives and the kill count stays 1.
		Run ("shoot Head");
		Assert.True (Head.head);
		Assert.Equal (1, AS_Bullet.counterHead);
		Assert.Equal (1, AS_Bullet.countKilledDino);
		Assert.NotNull (Get ("Head"));
	}

	[Fact]
	public void TheLevelClearsAtItsTarget ()
	{
		Hunt (1);
		// Five kills meet level 1's target of 5. The panel is expected after 115 frames have
		// passed without it and 2 more have shown it.
		Run ("shoot dino1", "shoot dino2", "shoot dino3", "shoot dino4", "shoot dino6", "wait 2.3");
		Assert.False (Shown ("levelCompletedPanel"));
		Run ("wait 0.04");
		Assert.True (Shown ("levelCompletedPanel") && Shown ("cam2"));
		Assert.Equal (0, Time.timeScale);
		Assert.False (Part<AudioSource> ("jeep").enabled);
		Assert.True (Part<AudioSource> ("levelCompletedAudio").enabled);
		Assert.Equal ("clear", PlayerPrefs.GetString ("level1"));
		// Single passes when exactly one Ad line equals this one; other Ad lines may be present.
		Run ("key escape", "wait 1");
		Assert.Single (Lines ("Ad"), "Ad showUnityHeyzappVideo");
	}

	[Fact]
	public void EachLevelHasItsKillTarget ()
	{
		var targets = new[] { 5, 5, 8, 10, 15 };
		for (int level = 1; level <= 5; level++) {
			// Starting one kill short keeps the level from clearing during the first 3 seconds;
			// one more kill and 120 frames then clear it.
			AS_Bullet.countKilledDino = targets [level - 1] - 1;
			Hunt (level);
			Run ("wait 3");
			Assert.Equal ("", PlayerPrefs.GetString ("level" + level));
			AS_Bullet.countKilledDino++;
			Run ("wait 2.4");
			Assert.Equal ("clear", PlayerPrefs.GetString ("level" + level));
			Assert.Equal ("Hunt " + targets [level - 1] + " Dinosaurs ", Part<Text> ("targetStag").text);
		}
	}

	[Fact]
	public void TheLevelFailsWhenTheFuelRunsOut ()
	{
		Hunt (1);
		var fuel = Part<Image> ("FuelFull");
		float full = fuel.fillAmount;
		Run ("wait 10");
		// The expected drain is 0.11 per 30 seconds, so 10 seconds take about 0.0367, compared to
		// 4 decimals.
		Assert.Equal (full - 0.11f / 30 * 10, fuel.fillAmount, 4);
		fuel.fillAmount = 0.0001f;
		Run ("wait 0.1");
		Assert.True (Shown ("gameOverPanel") && Shown ("cam2"));
		Assert.False (Shown ("gamePlayPanel") || Shown ("player"));
		Assert.Equal (0, Time.timeScale);
		Assert.True (Part<AudioSource> ("gameOverAudio").enabled);
		Assert.Contains ("Ad ShowAdmobHeyzapInterstitial", Printed);
	}

	[Fact]
	public void PauseAndResumeByButtonsOrEscape ()
	{
		PlayerPrefs.SetString ("sound", "true");
		Hunt (1);
		// Each command is expected to flip the pause state read before it: pause, resume, then the
		// same again by Escape.
		foreach (var command in new[] { "click PauseButton", "click ResumeButton", "key escape", "key escape" }) {
			bool pause = !Settings.isPaused;
			Run (command);
			Assert.Equal (pause, Shown ("pausePanel") && Shown ("cam2"));
			Assert.Equal (!pause, Shown ("gamePlayPanel") && Shown ("player"));
			Assert.Equal (pause ? 0 : 1, Time.timeScale);
			Assert.Equal (pause, AudioListener.pause);
		}
	}

	[Fact]
	public void MainMenuButtonsAfterAClearAndEscapeAfterAFailResetTheKillsAndTime ()
	{
		// Each round plays a fresh Hunt after the previous round's menu return, and expects the
		// kill count and time scale to be reset each time.
		foreach (var command in new[] { "click MainMenuButton", "click MainMenuButton1", "key escape" }) {
			Hunt (1);
			Run ("shoot dino1");
			if (command == "key escape") {
				Part<Image> ("FuelFull").fillAmount = 0;
				Run ("wait 0.02");
			} else {
				AS_Bullet.countKilledDino = 5;
				Run ("wait 2.4");
			}
			Run (command);
			Assert.Equal ("Main Menu", Application.loadedLevelName);
			Assert.Equal (0, AS_Bullet.countKilledDino);
			Assert.Equal (1, Time.timeScale);
		}
	}

	[Fact]
	public void ReplayLoadsTheSameLevelAgain ()
	{
		for (int level = 1; level <= 5; level++) {
			Hunt (level);
			// The handler name "ReplayuButton" is used as it stands.
			Run ("shoot dino1", "click ReplayuButton");
			Assert.Equal (huntScenes [level - 1], Application.loadedLevelName);
			Assert.NotNull (Get ("dino1"));
			Assert.Equal (0, AS_Bullet.countKilledDino);
		}
	}

	[Fact]
	public void NextLevelAfterAClearWalksTheChainOfScenes ()
	{
		Hunt (1);
		for (int level = 2; level <= 5; level++) {
			AS_Bullet.countKilledDino = 15;
			Run ("wait 2.4", "click nextLevelButton");
			Assert.Equal (huntScenes [level - 1], Application.loadedLevelName);
			Assert.Equal (level, PlayerPrefs.GetInt ("level"));
			Assert.Equal ("clear", PlayerPrefs.GetString ("level" + (level - 1)));
			Assert.Equal ("", PlayerPrefs.GetString ("level" + level));
		}
	}

	[Fact]
	public void Settings1PausesAndFailsWithoutAds ()
	{
		// "Empty" is missing from the host's scene table, so Settings1 and the placeholders for
		// its fields are the only objects.
		Host.Open ("Empty");
		Run ("add Settings1", "click PauseButton");
		Assert.True (Shown ("pausePanel"));
		Assert.Equal (0, Time.timeScale);
		Run ("click ResumeButton");
		Part<Image> ("FuelFull").fillAmount = 0;
		Run ("wait 0.02");
		Assert.True (Shown ("gameOverPanel"));
		Assert.Empty (Lines ("Ad"));
	}
}

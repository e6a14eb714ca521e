/*
 * Checks the menu scenes by opening a scene with Host.Open, driving it with text commands passed
 * to Run (waits, clicks, key presses, adding objects), then asserting on the loaded level name,
 * which parts are shown, saved PlayerPrefs strings and the printed lines. Some tests reopen
 * another scene partway through, so later assertions refer to the new scene. Settings are stored
 * as the strings "true" and "false", and an unset setting reads back as an empty string.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void Splash1FillsTheBarShowsTheBannerAndLoadsTheMainMenu ()
	{
		Host.Open ("Splash");
		// At 4.9 seconds the splash is still up with the bar part filled, and the next 0.1-second
		// wait is what moves on to the Main Menu.
		Run ("wait 4.9");
		Assert.Equal ("Splash", Application.loadedLevelName);
		// The fill is compared to three decimal places, so a small drift in frame timing does not
		// fail the test.
		Assert.Equal (0.82f, Part<Image> ("LoadingBar").fillAmount, 3);
		Assert.Contains ("Ad ShowBanner", Printed);
		Run ("wait 0.1");
		Assert.Equal ("Main Menu", Application.loadedLevelName);
	}

	[Fact]
	public void SplashLoadsTheMainMenuWithoutTheBanner ()
	{
		Host.Open ("Empty");
		// Adding the Splash object to an empty scene, instead of opening the Splash scene, still
		// reaches the Main Menu after five seconds, but no ad line is printed.
		Run ("add Splash", "wait 4.9");
		Assert.Empty (Lines ("Ad"));
		Run ("wait 0.1");
		Assert.Equal ("Main Menu", Application.loadedLevelName);
	}

	[Fact]
	public void MainMenuStartTurnsUnsetSettingsOnAndShowsTheBanner ()
	{
		Host.Open ("Main Menu");
		// With nothing saved, opening the menu stores sound as "true", starts the music and shows
		// the off buttons, which are the controls that turn each setting off.
		Assert.Equal ("true", PlayerPrefs.GetString ("sound"));
		Assert.True (Part<AudioSource> ("music").isPlaying);
		Assert.True (Shown ("offMusicButton") && Shown ("offVolumeButton"));
		Assert.False (Shown ("onMusicButton") || Shown ("onVolumeButton"));
		Assert.Contains ("Ad ShowBanner", Printed);
	}

	[Fact]
	public void MainMenuStartReadsBackSettingsSavedOff ()
	{
		// Both settings are saved as "false" before the scene opens, so the menu keeps them, hides
		// and stops the music object, and shows the on buttons instead.
		PlayerPrefs.SetString ("sound", "false");
		PlayerPrefs.SetString ("music", "false");
		Host.Open ("Main Menu");
		Assert.Equal ("false", PlayerPrefs.GetString ("sound"));
		Assert.False (Shown ("music") || Part<AudioSource> ("music").isPlaying);
		Assert.True (Shown ("onMusicButton") && Shown ("onVolumeButton"));
		Assert.False (Shown ("offMusicButton") || Shown ("offVolumeButton"));
	}

	[Fact]
	public void PlayLoadsTheLevelSelectionWithAClick ()
	{
		Host.Open ("Main Menu");
		// The audio part is fetched before the click because the click loads another scene, and
		// one one-shot is expected from it.
		var audio = Part<AudioSource> ("audio");
		Run ("click playButton");
		Assert.Equal ("Level Selection", Application.loadedLevelName);
		Assert.Equal (1, audio.oneShots);
	}

	[Fact]
	public void ShareSendsTheTitleAndStoreLink ()
	{
		Host.Open ("Main Menu");
		Run ("click shareButton");
		Assert.Contains ("Share Safari Dino Hunting https://play.google.com/store/apps/details?id=com.example.dinohunt", Printed);
	}

	[Fact]
	public void LinksOpenTheirAddresses ()
	{
		Host.Open ("Main Menu");
		// The first five clicks happen on the Main Menu. The scene is then switched so that its
		// own safariGame button adds a sixth, different address, and all six OpenURL lines must
		// appear in this order.
		Run ("click likeButton", "click rateButton", "click clickHereButton", "click safariGame", "click horseGame");
		Host.Open ("Safari Dino Hunting");
		Run ("click safariGame");
		Assert.Equal (new[] {
			"OpenURL https://www.facebook.com/examplestudiopage",
			"OpenURL http://play.google.com/store/apps/details?id=" + Application.bundleIdentifier,
			"OpenURL https://play.google.com/store/apps/dev?id=0000000000000000000",
			"OpenURL https://play.google.com/store/apps/details?id=com.example.safarihunt",
			"OpenURL https://play.google.com/store/apps/details?id=com.example.horseracing",
			"OpenURL https://play.google.com/store/apps/details?id=com.safari.dino.hunting.simulator"
		}, Lines ("OpenURL"));
	}

	[Fact]
	public void MoreOpensAndCancelOrEscapeBringsTheMenuBack ()
	{
		Host.Open ("Main Menu");
		Run ("click moreButton");
		Assert.True (Shown ("morePanel"));
		Assert.False (Shown ("mainMenuPanel") || Shown ("titleImage"));
		Run ("click cancelButton");
		Assert.False (Shown ("morePanel"));
		Assert.True (Shown ("mainMenuPanel") && Shown ("titleImage"));
		// Escape while the More panel is open closes that panel and does not also open the quit
		// prompt.
		Run ("click moreButton", "key escape");
		Assert.False (Shown ("morePanel") || Shown ("quitPanel"));
		Assert.True (Shown ("mainMenuPanel") && Shown ("titleImage"));
	}

	[Fact]
	public void ToolsOpenTheSoundPanelAndCrossOrEscapeClosesIt ()
	{
		Host.Open ("Main Menu");
		Run ("click toolsButton");
		Assert.True (Shown ("soundPanel"));
		Run ("click crossButton");
		Assert.False (Shown ("soundPanel"));
		// Escape closes the sound panel in the same way, without opening the quit prompt.
		Run ("click toolsButton", "key escape");
		Assert.False (Shown ("soundPanel") || Shown ("quitPanel"));
	}

	[Fact]
	public void MusicOffAndOnAreSavedAndSwapTheButtons ()
	{
		Host.Open ("Main Menu");
		var music = Part<AudioSource> ("music");
		Run ("click musicOffFunc");
		Assert.Equal ("false", PlayerPrefs.GetString ("music"));
		Assert.False (music.isPlaying || Shown ("offMusicButton"));
		Assert.True (Shown ("onMusicButton"));
		Run ("click musicOnFunc");
		Assert.Equal ("true", PlayerPrefs.GetString ("music"));
		Assert.True (music.isPlaying && Shown ("offMusicButton"));
		Assert.False (Shown ("onMusicButton"));
	}

	[Fact]
	public void SoundOffAndOnAreSavedAndClickByTheOldValue ()
	{
		Host.Open ("Main Menu");
		var audio = Part<AudioSource> ("audio");
		// Each toggle could play a click, yet the count stays at 1 after both clicks. The click
		// follows the sound value from before the toggle, so turning sound off clicks and turning
		// it back on stays silent.
		Run ("click soundOffFunc");
		Assert.Equal ("false", PlayerPrefs.GetString ("sound"));
		Assert.True (Shown ("onVolumeButton") && !Shown ("offVolumeButton"));
		Assert.Equal (1, audio.oneShots);
		Run ("click soundOnFunc");
		Assert.Equal ("true", PlayerPrefs.GetString ("sound"));
		Assert.True (Shown ("offVolumeButton") && !Shown ("onVolumeButton"));
		Assert.Equal (1, audio.oneShots);
	}

	[Fact]
	public void EscapeOpensTheQuitPromptAndYesQuits ()
	{
		Host.Open ("Main Menu");
		// The quit prompt pauses the game by setting Time.timeScale to 0 and prints an
		// interstitial ad line. A second Escape, or the No button, closes it and restores a time
		// scale of 1.
		Run ("key escape");
		Assert.True (Shown ("quitPanel"));
		Assert.Equal (0, Time.timeScale);
		Assert.Contains ("Ad ShowHeyzapVideoHeyzapInterstital", Printed);
		Run ("key escape");
		Assert.False (Shown ("quitPanel"));
		Assert.Equal (1, Time.timeScale);
		Run ("key escape", "click noButton");
		Assert.False (Shown ("quitPanel"));
		Assert.Equal (1, Time.timeScale);
		// Yes is clicked while the prompt is closed and still quits, setting Application.quit and
		// printing Quit.
		Run ("click yesButton");
		Assert.True (Application.quit);
		Assert.Contains ("Quit", Printed);
	}

	[Fact]
	public void MainMenu1ShowsNoAdsSavesNothingAndItsEscapeClosesTheLPanel ()
	{
		Host.Open ("Empty");
		// MainMenu1 prints no ad lines and leaves the sound setting unset. After the second Escape
		// closes the prompt, the static l_panel flag is set, and the next Escape clears that flag
		// and leaves the prompt hidden.
		Run ("add MainMenu1", "key escape");
		Assert.True (Shown ("quitPanel"));
		Assert.Empty (Lines ("Ad"));
		Assert.Equal ("", PlayerPrefs.GetString ("sound"));
		Run ("key escape");
		MainMenu1.l_panel = true;
		Run ("key escape");
		Assert.False (MainMenu1.l_panel || Shown ("quitPanel"));
	}
}

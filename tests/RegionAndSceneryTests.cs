/*
 * Exercises the hunting levels. Hunt(n) starts level n, and commands move objects, make the jeep
 * or a dinosaur hit region triggers, shoot dinosaurs and let time pass. Region triggers set static
 * flags on Alert and Alert1, a shot raises an alert that makes the herds of the reached regions
 * idle, and the Simple chasers bite the jeep. The later tests open the Main Menu and empty scenes
 * to check scenery motion, the demo ad buttons and the back-key plugin.
 */
using UnityEngine;
using Xunit;

public class RegionAndSceneryTests : GameTest
{
	[Fact]
	public void TheJeepSetsTheRegionAndRegion2CallsTheAlertOff ()
	{
		Hunt (1);
		// Only the jeep sets a region flag; a dinosaur entering the same trigger leaves it false.
		Run ("hit dino1 region1");
		Assert.False (Alert.region1);
		Run ("hit jeep region1");
		Assert.True (Alert.region1);
		// Each region the jeep enters clears the previous region's flag, so only one flag is set
		// at a time.
		Run ("hit jeep region2", "shoot dino1");
		Assert.True (Alert.region2 && !Alert.region1);
		Run ("hit jeep region3");
		Assert.True (Alert.region3 && !Alert.region2);
		// The alert raised by the shot is still on at 119.9 seconds and off by 120.1 seconds.
		Run ("wait 119.9");
		Assert.True (AS_Bullet.alert);
		Run ("wait 0.2");
		Assert.False (AS_Bullet.alert);
	}

	[Fact]
	public void TheAlertedHerdOfTheRegionPlaysIdle ()
	{
		Hunt (1);
		Run ("hit jeep region1", "shoot dino1");
		foreach (var region in new[] { 1, 2, 3 }) {
			Run ("hit jeep region" + region);
			for (int dino = 1; dino <= 14; dino++) {
				// Dinosaur 1 and every fifth dinosaur are skipped. The rest fall into herds of
				// five by (dino - 1) / 5, and herds stay idle after the jeep moves on. For
				// example, dino 7 is in herd 1, so it is still at rest in region 1 and idle from
				// region 2 onward.
				if (dino != 1 && dino % 5 != 0) {
					Assert.Equal ((dino - 1) / 5 < region ? "idle" : null, Part<Animation> ("dino" + dino).playing);
				}
			}
		}
	}

	[Fact]
	public void Alert1AndItsRegionsCoverAllFifteenDinosaurs ()
	{
		Hunt (1);
		// Alert1 and its Level1 regions are added on top of the level. Each of those regions sets
		// only Alert1's flag and makes dino 5, 10 or 15 idle, which are the dinosaurs the previous
		// test skips.
		Run ("add Alert1", "add region1Level1", "add region2Level1", "add region3Level1", "shoot dino1");
		foreach (var region in new[] { 1, 2, 3 }) {
			Run ("hit jeep region" + region + "Level1");
			Assert.True (region == 1 ? Alert1.region1 : region == 2 ? Alert1.region2 : Alert1.region3);
			Assert.Equal ("idle", Part<Animation> ("dino" + region * 5).playing);
		}
		// Alert's own flags stay clear, so the two sets of regions share no state.
		Assert.False (Alert.region1 || Alert.region2 || Alert.region3);
	}

	[Fact]
	public void AChaserRunsAtTheJeepBitesAndTheLevelFails ()
	{
		Hunt (2);
		// The chaser starts 20 units along x and is between 16 and 17 after one second. By four
		// seconds it has reached the jeep, is biting, has stopped the jeep's movement and shows
		// the blood panel, and the game-over panel follows two seconds later.
		Run ("move Simple 20 0 0", "hit jeep region1", "wait 1");
		Assert.InRange (Get ("Simple").transform.position.x, 16, 17);
		Assert.False (Shown ("bloodPanel"));
		Run ("wait 3");
		Assert.True (Shown ("bloodPanel"));
		Assert.Equal ("bite", Part<Animation> ("Simple").playing);
		Assert.True (Part<hoMove> ("jeep").stopped);
		Assert.False (Shown ("gameOverPanel"));
		Run ("wait 2");
		Assert.True (Shown ("gameOverPanel"));
	}

	[Fact]
	public void EachChaserBitesInItsRegionButNoBiteFailsTheSafariLevel ()
	{
		// Level 2 is tried before level 1, and each pass starts a fresh hunt.
		foreach (var level in new[] { 2, 1 }) {
			foreach (var chaser in new[] { "Simple2", "Simple3" }) {
				Hunt (level);
				// chaser[6] is the digit in Simple2 or Simple3, so each chaser is woken by its
				// matching region while the first Simple stays still. Only on level 2 does the
				// bite bring up the game-over panel.
				Run ("hit jeep region" + chaser [6], "wait 3");
				Assert.Equal ("bite", Part<Animation> (chaser).playing);
				Assert.Null (Part<Animation> ("Simple").playing);
				Assert.Equal (level != 1, Shown ("gameOverPanel"));
			}
		}
	}

	[Fact]
	public void TheLionAttacksThePlayerAndEndsTheGame ()
	{
		Hunt (1);
		// The attacker starts 30 units along z. Within half a second it has moved closer, is
		// attacking with its sound shown, and the lion object sits at y 2. showTex is on by 1.1
		// seconds; by 2.6 seconds Settings.over is set and the texture flag and sound are off.
		Run ("add SimpleAI", "move SimpleAI 0 0 30", "wait 0.5");
		Assert.True (Get ("SimpleAI").transform.position.z < 30);
		Assert.Equal ("attackAnim", Part<Animation> ("SimpleAI").playing);
		Assert.True (Shown ("attackSound1"));
		Assert.Equal (2, Get ("lion").transform.position.y);
		Run ("wait 0.6");
		Assert.True (SimpleAI.showTex);
		Assert.False (Settings.over);
		Run ("wait 1.5");
		Assert.True (Settings.over);
		Assert.False (SimpleAI.showTex);
		Assert.False (Shown ("attackSound1"));
	}

	[Fact]
	public void TheLionWaitsWhileTheGameIsPausedOrItDies ()
	{
		Hunt (1);
		// While the game is paused the attacker plays nothing. Playing die before resuming keeps
		// it in place at z 30 after resuming.
		Run ("click PauseButton", "add SimpleAI", "move SimpleAI 0 0 30", "wait 1");
		Assert.Null (Part<Animation> ("SimpleAI").playing);
		Part<Animation> ("SimpleAI").Play ("die");
		Run ("click ResumeButton", "wait 1");
		Assert.Equal (30, Get ("SimpleAI").transform.position.z);
		Assert.Equal ("die", Part<Animation> ("SimpleAI").playing);
	}

	[Fact]
	public void TheSceneryMoves ()
	{
		Host.Open ("Main Menu");
		Assert.Equal ("swing2", Part<Animation> ("AnklysaurusRotation").playing);
		Assert.Equal ("swing", Part<Animation> ("MainMenuni").playing);
		// Both camera rotators start 10 units along x, and after six seconds each is within 0.01
		// of (0, 0, -10) and faces the target within half a degree.
		Run ("add CameraRotation1", "move CameraRotation 10 0 0", "move CameraRotation1 10 0 0", "wait 6");
		foreach (var camera in new[] { "CameraRotation", "CameraRotation1" }) {
			var t = Get (camera).transform;
			Assert.True (Vector3.Distance (new Vector3 (0, 0, -10), t.position) < 0.01f);
			Assert.True (Vector3.Angle (t.forward, Get ("target").transform.position - t.position) < 0.5f);
		}
		// Each pass uses a fresh empty scene, and the empty and "1" suffixes check both versions
		// of the wheel and weapon rotators against the same expected turns.
		foreach (var version in new[] { "", "1" }) {
			Host.Open ("Empty");
			Run ("add WheelsMotion" + version, "add WeaponModelRotate" + version);
			AssertTurned (Quaternion.Euler (-86.88f * 2, 0, 0), "FL_wheel", "FR_wheel");
			AssertTurned (Quaternion.Euler (137.3f * 2, 0, 0), "RR_wheel", "RL_wheel");
			AssertTurned (Quaternion.Euler (0, -1, 0), "WeaponModelRotate" + version);
		}
	}

	/// <summary>
	/// Compares the forward vector produced by the expected turn with each object's actual forward
	/// vector within 0.001, so turns that differ by whole revolutions still pass. The object's name
	/// is used as the failure message.
	/// </summary>
	static void AssertTurned (Quaternion turn, params string[] names)
	{
		foreach (var name in names) {
			Assert.True (Vector3.Distance (turn * Vector3.forward, Get (name).transform.forward) < 0.001f, name);
		}
	}

	[Fact]
	public void DemoButtonsCallTheirAds ()
	{
		Host.Open ("Empty");
		// Each button prints one ad line in click order, and the last three lines do not match
		// their buttons' names.
		Run ("add Demo", "click ShowBanner", "click HideBanner", "click ShowAdmobInterstitial", "click ShowUnity", "click ShowHeyzapVideo", "click ShowHeyzapInterstitial", "click ShowUnityHeyzap", "click ShowAdmobHeyzap");
		Assert.Equal (new[] { "Ad ShowBanner", "Ad HideBanner", "Ad ShowAdmobInterstitial", "Ad ShowUnity", "Ad ShowHeyzapVideo", "Ad ShowHeyzapInterstitial", "Ad showUnityHeyzappVideo", "Ad ShowAdmobHeyzapInterstitial" }, Lines ("Ad"));
	}

	[Fact]
	public void StartAppLoadsItsAdAndTheBackKeyQuits ()
	{
		Host.Open ("Empty");
		// Adding the plugin prints its load line at once, and Escape then quits.
		Run ("add StartAppBackPlugin");
		Assert.Contains ("StartApp loadAd", Printed);
		Assert.False (Application.quit);
		Run ("key escape");
		Assert.True (Application.quit);
	}
}

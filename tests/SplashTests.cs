using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SplashTests
{
	[Fact]
	public void Splash1FillsTheBarAndLoadsTheMainMenuAfterFiveSeconds ()
	{
		var loaded = new List<string> ();
		Engine.build = loaded.Add;
		var output = new StringWriter ();
		Console.SetOut (output);
		var splash = new GameObject ("Splash1").AddComponent<Splash1> ();
		splash.LoadingBar = new GameObject ("LoadingBar").AddComponent<Image> ();
		splash.LoadingBar.fillAmount = 0;

		for (int frame = 1; frame < 250; frame++) {
			Engine.Frame ();
		}
		Assert.Empty (loaded);
		Engine.Frame ();

		Assert.Equal (new[] { "Main Menu" }, loaded);
		Assert.Equal (5f / 6, splash.LoadingBar.fillAmount, 3);
		Assert.Contains ("Ad ShowBanner", output.ToString ());
	}
}

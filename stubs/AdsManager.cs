// A stand-in for AdsManager, the ad networks: each call prints "Ad <method name>" and shows nothing.
using System;
using System.Runtime.CompilerServices;

public static class AdsManager
{
	static void Ad ([CallerMemberName] string method = "")
	{
		Console.WriteLine ("Ad " + method);
	}

	public static void ShowBanner () { Ad (); }

	public static void HideBanner () { Ad (); }

	public static void ShowAdmobInterstitial () { Ad (); }

	public static void ShowUnity () { Ad (); }

	public static void ShowHeyzapVideo () { Ad (); }

	public static void ShowHeyzapInterstitial () { Ad (); }

	public static void showUnityHeyzappVideo () { Ad (); }

	public static void ShowAdmobHeyzapInterstitial () { Ad (); }

	public static void ShowHeyzapVideoHeyzapInterstital () { Ad (); }
}

// A stand-in for the StartApp ad network's wrapper: loadAd prints "StartApp loadAd", and no back ad is
// ever shown.
using System;

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void loadAd ()
		{
			Console.WriteLine ("StartApp loadAd");
		}

		public static bool onBackPressed (string gameObjectName)
		{
			return false;
		}
	}
}

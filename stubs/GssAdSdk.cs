// Stand-in for the ad and analytics SDK: it shows nothing and sends nothing; each screen that the
// game logs is written on the console.
using System;

namespace GssAdSdk {

	public class MelrovikAds {

		public static void logScreen (string screenName)
		{
			Console.WriteLine("MelrovikAds: screen " + screenName);
		}
	}
}

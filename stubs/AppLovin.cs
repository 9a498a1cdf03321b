// Stand-in for the AppLovin ad SDK. An ad service is not rebuilt: each call prints what it would
// show or hide.
using System;

public static class AppLovin
{
	public static void ShowAd() { Console.WriteLine("AppLovin: banner ad shown"); }
	public static void ShowInterstitial() { Console.WriteLine("AppLovin: interstitial ad shown"); }
	public static void HideAd() { Console.WriteLine("AppLovin: ad hidden"); }
}

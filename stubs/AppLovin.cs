// Stand-in for the AppLovin ads SDK: it shows no ad, and prints what it was asked.
using System;

public static class AppLovin {
	public static void SetSdkKey (string key) { Console.WriteLine("AppLovin.SetSdkKey " + key); }
	public static void InitializeSdk () { Console.WriteLine("AppLovin.InitializeSdk"); }
	public static void ShowInterstitial () { Console.WriteLine("AppLovin.ShowInterstitial"); }
}

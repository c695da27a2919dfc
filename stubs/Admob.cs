// Stand-in for the Admob ad service, which is not rebuilt here: each call prints the ad it would show.
using System;

public static class Admob
{
	public static void ShowTopBanner() { Console.WriteLine("Admob: top banner shown"); }
	public static void HideTopBanner() { Console.WriteLine("Admob: top banner hidden"); }
	public static void ShowInterstitial() { Console.WriteLine("Admob: full-screen ad shown"); }
}

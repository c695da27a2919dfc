// Stand-in for the ApplovinAds rewarded video service, which is not rebuilt here: it prints the video it
// would show and reports it watched to the end. A video is ready unless a test says otherwise.
using System;

public static class ApplovinAds
{
	public static bool videoReady = true;

	public static bool HasRewardedVideo() { return videoReady; }

	public static void ShowRewardedVideo(Action watched)
	{
		if(!videoReady)
		{
			Console.WriteLine("ApplovinAds: no rewarded video ready");
			return;
		}
		Console.WriteLine("ApplovinAds: rewarded video shown, watched to the end");
		watched();
	}
}

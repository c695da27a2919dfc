using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

/// <summary>
/// State that the scenes share, the store's product IDs and links, and the ad calls.
/// </summary>
public class globalScript
{
	public static List<Sprite> stolenItems = new List<Sprite>();
	public static string status = string.Empty;
	public static int itemsToSteal;
	// Nothing in the game changes the character.
	public static int chosenGirl = 0;
	public static Animator stealerAnimator;
	public static string laneChosen;
	public static string lastScene = string.Empty;

	// Each lane's item sprite names, loaded with Resources.Load; currentCategory is the chosen lane's.
	public static List<string> currentCategory;
	public static List<string> drugstoreItems = new List<string> {"pills", "lipBalm", "bandages", "toothpaste", "vitamins"};
	public static List<string> minimartItems = new List<string> {"chips", "soda", "bread", "milk", "noodles"};
	public static List<string> candyItems = new List<string> {"lollipop", "chocolate", "gummies", "candyCane", "mints"};
	public static List<string> electronicItems = new List<string> {"phone", "headphones", "camera", "charger", "tablet"};
	public static List<string> fashionItems = new List<string> {"scarf", "sunglasses", "handbag", "hat", "shoes"};
	public static List<string> toyItems = new List<string> {"teddy", "robot", "yoyo", "ball", "puzzle"};
	public static List<string> makeupItems = new List<string> {"lipstick", "mascara", "blush", "perfume", "nailPolish"};

	public static string coins200iAP = "coins200";
	public static string coins500iAP = "coins500";
	public static string coins1000iAP = "coins1000";
	public static string removeadsiAP = "removeads";

	public static string demoButtonURL = "https://example.com/demo";
	public static string moreGamesMarketURL = "market://search?q=pub:example";

	// iAPSystem sets it when remove-ads is bought or restored.
	public const string removeAdsKey = "removeAds";

	public static void showFullScreenAd ()
	{
		if(Application.isMobilePlatform && PlayerPrefs.GetInt(removeAdsKey) == 0)
		{
			Admob.ShowInterstitial();
		}
	}

	// A video watched to the end adds 100 coins.
	public static void showVideoAd ()
	{
		if(ApplovinAds.HasRewardedVideo())
		{
			ApplovinAds.ShowRewardedVideo(()=> {
				PlayerPrefs.SetInt("currentCoins", PlayerPrefs.GetInt("currentCoins") + 100);
			});
		}
	}

	// A video watched to the end lets the player out of jail.
	public static void showVideoOutOfPrison ()
	{
		ApplovinAds.ShowRewardedVideo(()=> {
			SceneManager.LoadScene("mapScene");
		});
	}
}

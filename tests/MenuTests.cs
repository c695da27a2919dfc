/*
 * Exercises the menu scene and the store overlay it opens: the console entry point, the
 * first-launch disclaimer, touch focus, sound, links, the menu animations, and purchases.
 * Billing.answersPaid decides whether a purchase is paid, Billing.bought feeds restores, and
 * results are read from PlayerPrefs coins, the remove-ads key and printed console lines.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void StartOpensTheMenuWithTheKeptBalance()
	{
		PlayerPrefs.SetInt("currentCoins", 300);
		// Main reads a show command from standard input, and its output names the scene and the
		// quoted balance.
		Console.SetIn(new StringReader("show\n"));
		Program.Main();
		Assert.Contains("menuScene", console.ToString());
		Assert.Contains("\"300\"", console.ToString());
	}

	[Fact]
	public void DisclaimerHoldsTapsUntilOkOnTheFirstLaunchOnly()
	{
		// Removes the firstTime key the constructor set, so this load counts as a first launch.
		PlayerPrefs.DeleteAll();
		Program.Start("menuScene");
		// Taps are held back while the disclaimer is up.
		Program.Tap("playButton");
		Assert.Equal("menuScene", Scene);
		Program.Tap("okButton");
		Assert.False(Shown("disclaimerGroup"));
		Program.Tap("playButton");
		Assert.Equal("mapScene", Scene);
		// A new load shows no disclaimer, so the ok is kept in PlayerPrefs.
		Program.Start("menuScene");
		Assert.False(Shown("disclaimerGroup"));
	}

	[Fact]
	public void DraggingOffAButtonLetsItGo()
	{
		Program.Start("menuScene");
		Input.mousePosition = Camera.main.WorldToScreenPoint(GameObject.Find("playButton").transform.position);
		// Two frames let the press land on the button and then move to the screen corner before
		// the release.
		Input.pointerHeld = true;
		Engine.Frame();
		Input.mousePosition = new Vector3(0, 0, 0);
		Engine.Frame();
		Input.pointerHeld = false;
		Program.Wait(0.1f);
		Assert.Null(touchController.FocusObject);
		// The button returns to full scale and nothing opens.
		Assert.Equal(1, GameObject.Find("playButton").transform.localScale.x);
		Assert.Equal("menuScene", Scene);
	}

	[Fact]
	public void PlayOpensTheMapWithoutTheShopAd()
	{
		Program.Start("menuScene");
		Program.Tap("playButton");
		Assert.Equal("mapScene", Scene);
		// The map is told the player came from the menu.
		Assert.Equal("menu", globalScript.lastScene);
		// Only the toys-prizes hotspot's own ad.
		Assert.Equal(1, Printed("full-screen ad shown"));
	}

	[Fact]
	public void SoundMutesThenRestores()
	{
		Program.Start("menuScene");
		Program.Tap("soundButton");
		// Muting pauses audio, zeroes the volume and dims the button to half alpha.
		Assert.True(AudioListener.pause);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(0.5f, GameObject.Find("soundButton").GetComponent<Renderer>().material.color.a);
		Program.Tap("soundButton");
		Assert.False(AudioListener.pause);
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void MoreGamesOpensTheMarket()
	{
		Program.Start("menuScene");
		Program.Tap("moregamesButton");
		// Links are printed as OpenURL lines.
		Assert.Equal(1, Printed("OpenURL " + globalScript.moreGamesMarketURL));
	}

	[Fact]
	public void DemoWobblesAndOpensTheDemo()
	{
		Program.Start("menuScene");
		Program.Wait(0.5f);
		// After half a second the demo button has turned.
		Assert.NotEqual(0, GameObject.Find("demoButton").transform.localRotation.z);
		Program.Tap("demoButton");
		Assert.Equal(1, Printed("OpenURL " + globalScript.demoButtonURL));
	}

	[Fact]
	public void LogoBobsAndBackgroundTurnsAtTheScreenEdges()
	{
		Program.Start("menuScene");
		// Start values lie outside the travel, so the first frame replaces them.
		float lowest = 9, highest = -9, left = 9, right = -9;
		for(int frame = 0; frame < 300; frame++)
		{
			Engine.Frame();
			lowest = Math.Min(lowest, GameObject.Find("logo").transform.position.y);
			highest = Math.Max(highest, GameObject.Find("logo").transform.position.y);
			left = Math.Min(left, GameObject.Find("menuBG").transform.position.x);
			right = Math.Max(right, GameObject.Find("menuBG").transform.position.x);
		}
		// The logo bobs 0.6 either side of 3.0.
		Assert.Equal(2.4f, lowest, 0.01f);
		Assert.Equal(3.6f, highest, 0.01f);
		// The 24 wide background stops where its edges meet the screen's, 8.89 from the middle.
		Assert.Equal(-3.11f, left, 0.01f);
		// Half of 24 is 12, and 12 - 8.89 leaves 3.11 of travel each way.
		Assert.Equal(3.11f, right, 0.01f);
	}

	[Fact]
	public void ShopOpensAndClosesTheStore()
	{
		Program.Start("menuScene");
		Program.Tap("shopButton");
		Assert.True(Shown("storeOverlay"));
		Program.Tap("closeButton");
		Assert.False(Shown("storeOverlay"));
	}

	[Theory]
	[InlineData("200Coins", 200)]
	[InlineData("500Coins", 500)]
	[InlineData("1000Coins", 1000)]
	public void PaidCoinPackAddsItsCoins(string pack, int coins)
	{
		// Set so every purchase tapped here is paid.
		Billing.answersPaid = true;
		Program.Start("menuScene");
		Program.Tap("shopButton");
		Program.Tap(pack);
		Assert.Equal(coins, Coins);
	}

	[Fact]
	public void UnpaidOrUnknownPurchasesAndEmptyRestoresChangeNothing()
	{
		Program.Start("menuScene");
		// Renamed before the shop opens, giving a pack no product matches.
		GameObject.Find("shopButton").GetComponent<shopButtonClass>().hoverScene.transform.Find("1000Coins").name = "100Coins";
		Program.Tap("shopButton");
		// Unpaid taps and a restore with nothing bought.
		Program.Tap("200Coins");
		Program.Tap("5000Coins");
		Program.Tap("restoreButton");
		Billing.answersPaid = true;
		// Paid but unknown, so it prints No such product once.
		Program.Tap("100Coins");
		Assert.Equal(0, Coins);
		// The remove-ads pack tapped unpaid left the key at 0.
		Assert.Equal(0, PlayerPrefs.GetInt(globalScript.removeAdsKey));
		Assert.Empty(Billing.bought);
		Assert.Equal(1, Printed("No such product"));
	}

	[Fact]
	public void BoughtRemoveAdsStopsTheFullScreenAds()
	{
		Billing.answersPaid = true;
		Program.Start("mapScene");
		Assert.Equal(2, Printed("full-screen ad shown"));
		Program.Tap("shopButton");
		// The 5000Coins pack sets remove-ads, so the second map load adds no ads to the count of
		// 2.
		Program.Tap("5000Coins");
		Program.Start("mapScene");
		Assert.Equal(2, Printed("full-screen ad shown"));
	}

	[Fact]
	public void RestoreGivesBackRemoveAds()
	{
		Billing.answersPaid = true;
		Program.Start("menuScene");
		Program.Tap("shopButton");
		Program.Tap("5000Coins");
		// Clearing PlayerPrefs drops the remove-ads key, and the restore brings it back from
		// Billing.bought.
		PlayerPrefs.DeleteAll();
		Program.Tap("restoreButton");
		Program.Start("mapScene");
		Assert.Equal(0, Printed("full-screen ad shown"));
	}

	[Fact]
	public void WatchedVideoAddsAHundredCoins()
	{
		Program.Start("menuScene");
		Program.Tap("shopButton");
		// The video is ready from the constructor, so it pays 100 at once.
		Program.Tap("rewardVideo");
		Assert.Equal(100, Coins);
	}

	[Fact]
	public void CoinCounterShowsTheBalanceFromTheFirstFrame()
	{
		PlayerPrefs.SetInt("currentCoins", 250);
		Program.Start("mapScene");
		// Read right after Start, with no frame waited.
		Assert.Equal("250", Text("coinCounter"));
	}
}

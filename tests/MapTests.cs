/*
 * Checks the map scene's hotspots: store lanes that open at once or unlock for 500 coins, the mode
 * overlay whose locked modes cost 1000, the pawn notice after a run, and the back button's
 * handling of an unfinished run. Unlocks are read back from PlayerPrefs, so a second Program.Start
 * in the same test sees them.
 */
using UnityEngine;
using Xunit;

public class MapTests : GameTest
{
	[Fact]
	public void UnlockedStoreOpensItsLane()
	{
		Program.Start("mapScene");
		// With fresh prefs the minimart needs no unlock.
		Program.Tap("minimartButton");
		Assert.Equal("gameScene", Scene);
		// The button's name is kept as the lane for gameScene.
		Assert.Equal("minimartButton", globalScript.laneChosen);
	}

	[Fact]
	public void LockedStoreTakes500AndStaysUnlocked()
	{
		PlayerPrefs.SetInt("currentCoins", 620);
		Program.Start("mapScene");
		// 620 - 500 leaves 120; the first tap only unlocks and stays on the map.
		Program.Tap("electronicsButton");
		Assert.Equal(120, Coins);
		Assert.Equal("mapScene", Scene);
		Program.Start("mapScene");
		// The second tap opens the lane without charging again.
		Program.Tap("electronicsButton");
		Assert.Equal("gameScene", Scene);
		Assert.Equal(120, Coins);
	}

	[Fact]
	public void LockedStoreWithTooFewCoinsOpensTheStore()
	{
		PlayerPrefs.SetInt("currentCoins", 499);
		Program.Start("mapScene");
		Program.Tap("electronicsButton");
		Assert.True(Shown("storeOverlay"));
		Assert.Equal(499, Coins);
		// The unlock pref stays 0, so the lane remains locked.
		Assert.Equal(0, PlayerPrefs.GetInt("electronicsButtonUnlock"));
	}

	[Fact]
	public void PawnNoticeShowsOnceAfterARunAndFades()
	{
		globalScript.lastScene = "game";
		Program.Start("mapScene");
		Assert.True(Shown("pawnText"));
		// The notice has faded by 3.6 seconds.
		Program.Wait(3.6f);
		Assert.False(Shown("pawnText"));
		// Reloaded without setting lastScene again, the map shows no notice.
		Program.Start("mapScene");
		Assert.False(Shown("pawnText"));
	}

	[Fact]
	public void WarehouseHotspotsLoadTheGasPumpOrOpenTheModes()
	{
		Program.Start("mapScene");
		// A plain map load prints two full-screen ads.
		Assert.Equal(2, Printed("full-screen ad shown"));
		Program.Tap("toysPrizesButton");
		Assert.True(Shown("modeOverlay"));
		Program.Start("mapScene");
		Program.Tap("gasPumpButton");
		Assert.Equal("gasPumpScene", Scene);
	}

	[Fact]
	public void ModesLoadTheirScenes()
	{
		Program.Start("mapScene");
		Program.Tap("toysPrizesButton");
		// Child 0 is the lock marker; inactive means the mode is open.
		Assert.False(GameObject.Find("cashierButton").transform.GetChild(0).gameObject.activeSelf);
		Program.Tap("customerButton");
		Assert.Equal("customerModeScene", Scene);
		Program.Start("mapScene");
		Program.Tap("toysPrizesButton");
		Program.Tap("cashierButton");
		Assert.Equal("cashierModeScene", Scene);
	}

	// The overlay clears the locks each time it opens; these put one back as a locked mode would be.
	static void OpenModesWithCashierLocked()
	{
		Program.Start("mapScene");
		Program.Tap("toysPrizesButton");
		Transform cashier = GameObject.Find("cashierButton").transform;
		cashier.GetChild(0).gameObject.SetActive(true);
		cashier.GetChild(1).gameObject.SetActive(true);
	}

	[Fact]
	public void LockedModeTakes1000()
	{
		PlayerPrefs.SetInt("currentCoins", 1500);
		OpenModesWithCashierLocked();
		// 1500 - 1000 leaves 500, and the tap only unlocks, hiding the lock.
		Program.Tap("cashierButton");
		Assert.Equal(500, Coins);
		Assert.False(GameObject.Find("cashierButton").transform.GetChild(0).gameObject.activeSelf);
		// A tap on the unlocked mode loads its scene.
		Program.Tap("cashierButton");
		Assert.Equal("cashierModeScene", Scene);
	}

	[Fact]
	public void LockedModeWithTooFewCoinsOpensTheShop()
	{
		PlayerPrefs.SetInt("currentCoins", 999);
		OpenModesWithCashierLocked();
		// 999 is one short, so the overlay closes and the store opens with coins unchanged.
		Program.Tap("cashierButton");
		Assert.False(Shown("modeOverlay"));
		Assert.True(Shown("storeOverlay"));
		Assert.Equal(999, Coins);
	}

	[Fact]
	public void OverlayBackButtonClosesIt()
	{
		Program.Start("mapScene");
		Program.Tap("toysPrizesButton");
		Program.Tap("modeBackButton");
		Assert.False(Shown("modeOverlay"));
	}

	[Fact]
	public void BackDropsAnUnfinishedRunAndHidesTheBanner()
	{
		Program.Start("gameScene");
		// One steal, short of a full run of five.
		Program.Tap("item1");
		Program.Wait(1.1f);
		Assert.Single(globalScript.stolenItems);
		Program.Tap("backButton");
		Assert.Equal("mapScene", Scene);
		Assert.Empty(globalScript.stolenItems);
		// Leaving also hides the top banner once.
		Assert.Equal(1, Printed("top banner hidden"));
	}

	[Fact]
	public void BackKeepsWholeRunsOfFive()
	{
		Program.Start("gameScene");
		for(int i = 0; i < 12; i++)
		{
			globalScript.stolenItems.Add(new Sprite("pills", 1, 1));
		}
		Program.Tap("backButton");
		// Twelve items hold two whole runs, so 12 - 2 = 10 are kept.
		Assert.Equal(10, globalScript.stolenItems.Count);
	}
}

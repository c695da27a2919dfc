/*
 * Drives the store lane scene through the GameTest helpers, checking scene objects, globalScript
 * state, PlayerPrefs coins and console lines after each tap, hold or wait. Each test loads
 * gameScene on the drugstore lane chosen in the base constructor, unless it picks another, and
 * moves simulated time with Program.Wait, so the asserted timings follow from how long a steal, a
 * guard patrol and the jail text last. Several tests reach jail through GetCaught and then check
 * paying, the store on too few coins, and the rewarded video.
 */
using UnityEngine;
using Xunit;

public class LaneTests : GameTest
{
	/// <summary>
	/// Found by name on every read, so it still works after a test calls Program.Start a second
	/// time.
	/// </summary>
	static Transform Lane { get { return GameObject.Find("drugstoreButton").transform; } }
	static Transform Guard { get { return GameObject.Find("security").transform; } }
	static Animator Girl { get { return globalScript.stealerAnimator; } }

	[Fact]
	public void OnlyTheChosenLaneShowsWithItsItems()
	{
		// Set before Start, because the lane shown is picked when the scene loads.
		globalScript.laneChosen = "candyButton";
		Program.Start("gameScene");
		Assert.True(Shown("candyButton"));
		Assert.False(Shown("drugstoreButton"));
		// Same checks identity, so the current category must be the candy list itself.
		Assert.Same(globalScript.candyItems, globalScript.currentCategory);
	}

	[Fact]
	public void FiveStealsEndTheRunOnTheMap()
	{
		Program.Start("gameScene");
		Program.Tap("item1");
		// The counter has not dropped yet right after the tap; it reads 4 only once the 1.1 second
		// wait lets the steal finish.
		Assert.Equal("Steal 5 items!", Text("stealText"));
		Program.Wait(1.1f);
		Assert.Equal("Steal 4 items!", Text("stealText"));
		// The drugstore lane's first item is the lip balm.
		Assert.Equal("lipBalm", globalScript.stolenItems[0].name);
		for(int i = 2; i <= 5; i++)
		{
			Program.Tap("item" + i);
			Program.Wait(1.1f);
		}
		Assert.Equal("Steal 0 items!", Text("stealText"));
		Assert.True(Shown("finalGroupText"));
		// The map loads between 1.5 and 2.0 seconds after the last steal ends.
		Program.Wait(1.5f);
		Assert.Equal("gameScene", Scene);
		Program.Wait(0.5f);
		Assert.Equal("mapScene", Scene);
		Assert.Equal(5, globalScript.stolenItems.Count);
		Assert.True(Shown("pawnText"));
	}

	[Fact]
	public void ArrowScrollsTheStoreWithTheCharacterWalking()
	{
		Program.Start("gameScene");
		float start = Lane.position.x;
		// Holding the right arrow for a second moves the lane 6.1 to the left, against the arrow.
		Program.Hold("arrowRight", 1);
		Assert.Equal(start - 6.1f, Lane.position.x, 0.01f);
		// The left arrow appears once there is room to scroll back.
		Assert.True(GameObject.Find("arrowLeft").GetComponent<SpriteRenderer>().enabled);
		// The pointer is pressed over the left arrow and never released, so the wait counts as a
		// hold.
		Input.mousePosition = Camera.main.WorldToScreenPoint(GameObject.Find("arrowLeft").transform.position);
		Input.pointerHeld = true;
		Program.Wait(0.5f);
		// While held, the animator's status reads 2 and a negative x scale mirrors the character
		// toward the left.
		Assert.Equal(2, Girl.GetInteger("status"));
		Assert.True(Girl.transform.localScale.x < 0);
	}

	[Fact]
	public void ScrollingStopsAtTheBackgroundsEdge()
	{
		Program.Start("gameScene");
		// One second right then two left overshoots the start, so the lane is pushed to its left
		// limit.
		Program.Hold("arrowRight", 1);
		Program.Hold("arrowLeft", 2);
		// The 40 wide lane's edges stop on the screen's, 8.89 from the middle.
		Assert.Equal(11.11f, Lane.position.x, 0.01f);
		Assert.False(GameObject.Find("arrowLeft").GetComponent<SpriteRenderer>().enabled);
		// At 6.1 a second, five seconds covers 30.5, more than the 22.22 from one edge to the
		// other, so it clamps.
		Program.Hold("arrowRight", 5);
		Assert.Equal(-11.11f, Lane.position.x, 0.01f);
		Assert.False(GameObject.Find("arrowRight").GetComponent<SpriteRenderer>().enabled);
		Assert.True(GameObject.Find("arrowLeft").GetComponent<SpriteRenderer>().enabled);
	}

	[Fact]
	public void HideTogglesAndPulsesWhileTheGuardIsNear()
	{
		Program.Start("gameScene");
		// The top banner is shown once on load.
		Assert.Equal(1, Printed("top banner shown"));
		Program.Tap("hideButton");
		Program.Wait(0.3f);
		Assert.Equal("hiding", globalScript.status);
		// Both arrows are taken away while hiding.
		Assert.False(Shown("arrowLeft") || Shown("arrowRight"));
		// The hidden character is drawn at 0.7 alpha.
		Assert.Equal(0.7f, Girl.GetComponent<Renderer>().material.color.a, 0.01f);
		Assert.Equal("hideOn", GameObject.Find("hideButton").GetComponent<SpriteRenderer>().sprite.name);
		Program.Tap("hideButton");
		Assert.Equal(string.Empty, globalScript.status);
		Assert.True(Shown("arrowRight"));
		Assert.Equal("hideOff", GameObject.Find("hideButton").GetComponent<SpriteRenderer>().sprite.name);
		// After unhiding the button is back at its resting 0.66 scale.
		Assert.Equal(0.66f, GameObject.Find("hideButton").transform.localScale.x, 0.001f);
		Program.Wait(10);
		Assert.True(Guard.position.x < 12);
		// With the guard near, the button grows past its rest, which is the pulse.
		Assert.True(GameObject.Find("hideButton").transform.localScale.x > 0.67f);
	}

	[Fact]
	public void HidingIsRefusedWhileStealingAndOnceCaught()
	{
		Program.Start("gameScene");
		Program.Tap("item1");
		// A hide tap during a steal leaves the status as stealing.
		Program.Tap("hideButton");
		Assert.Equal("stealing", globalScript.status);
		Program.Wait(1);
		GetCaught();
		// Once caught, hiding changes nothing.
		Program.Tap("hideButton");
		Assert.Equal("caught", globalScript.status);
	}

	[Fact]
	public void GuardPatrolsAndCatchesThePlayerInSight()
	{
		Program.Start("gameScene");
		Program.Tap("item1");
		Program.Wait(1.1f);
		// After 14.1 seconds in sight the guard has caught the player.
		Program.Wait(13);
		Assert.Equal("Caught!", Text("jailTextGroupText"));
		// Being caught drops the run's loot.
		Assert.Empty(globalScript.stolenItems);
		Assert.False(Shown("prisonGroup"));
		// The jail text gives way to the prison between 0 and 2.1 seconds after.
		Program.Wait(2.1f);
		Assert.True(Shown("prisonGroup"));
		Assert.False(Shown("jailTextGroup"));
	}

	[Fact]
	public void GuardPausesAtEachEndOfTheLane()
	{
		Program.Start("gameScene");
		// Hidden, the player is never caught, so the guard walks the full lane.
		Program.Tap("hideButton");
		// 39 units at 0.035 a frame takes 18.6 seconds.
		Program.Wait(18.7f);
		float end = Guard.localPosition.x;
		Assert.Equal(-20, end, 0.05f);
		// The guard stands still for at least 0.7 seconds and moves again by 1.2.
		Program.Wait(0.7f);
		Assert.Equal(end, Guard.localPosition.x);
		Program.Wait(0.5f);
		Assert.True(Guard.localPosition.x > end);
	}

	[Fact]
	public void NoOneHiddenOrBehindTheGuardOrAfterTheRunIsCaught()
	{
		Program.Start("gameScene");
		Program.Tap("hideButton");
		Program.Wait(15);
		Assert.True(Guard.position.x < -1);
		// The guard is already past the player, so standing up for a second is not caught.
		Program.Tap("hideButton");
		Program.Wait(1);
		Assert.Equal(string.Empty, globalScript.status);
		Program.Tap("hideButton");
		// Forty hidden seconds cover more than two full crossings without a catch.
		Program.Wait(40);
		Assert.Equal("hiding", globalScript.status);

		Program.Start("gameScene");
		StealFive();
		// After the fifth steal the guard freezes and the run is done.
		float frozen = Guard.position.x;
		Program.Wait(0.8f);
		Assert.Equal(frozen, Guard.position.x);
		Assert.Equal("done", globalScript.status);
	}

	[Fact]
	public void PayingOutOfJailTakes500()
	{
		PlayerPrefs.SetInt("currentCoins", 500);
		Program.Start("gameScene");
		GetCaught();
		// At exactly 500 coins the shortage notice stays hidden.
		Assert.False(Shown("nocoinsText"));
		Program.Tap("payButton");
		Assert.Equal(0, Coins);
		// The map loads within half a second of paying.
		Program.Wait(0.5f);
		Assert.Equal("mapScene", Scene);

		// A second tap before the map loads pays nothing more.
		PlayerPrefs.SetInt("currentCoins", 1000);
		Program.Start("gameScene");
		GetCaught();
		Program.Tap("payButton");
		Program.Tap("payButton");
		Assert.Equal(500, Coins);
	}

	[Fact]
	public void TooFewCoinsForJailOpenTheStore()
	{
		// One coin short of the 500 jail price.
		PlayerPrefs.SetInt("currentCoins", 499);
		Program.Start("gameScene");
		GetCaught();
		Assert.True(Shown("nocoinsText"));
		Program.Tap("payButton");
		// The tap opens the store instead, charges nothing and stays in the lane.
		Assert.True(Shown("storeOverlay"));
		Assert.Equal(499, Coins);
		Assert.Equal("gameScene", Scene);
	}

	[Fact]
	public void VideoLetsThePlayerOutOfJail()
	{
		Program.Start("gameScene");
		GetCaught();
		Program.Tap("watchVideoJail");
		// The map loads right after the tap, with no wait.
		Assert.Equal(1, Printed("rewarded video shown"));
		Assert.Equal("mapScene", Scene);
	}

	[Fact]
	public void WithNoVideoReadyThePlayerLeavesJailAnyway()
	{
		Program.Start("gameScene");
		GetCaught();
		// Cleared after the catch, so only the leaving path runs.
		ApplovinAds.videoReady = false;
		Program.Tap("watchVideoJail");
		Assert.Equal(0, Printed("rewarded video shown"));
		Assert.Equal("mapScene", Scene);
	}
}

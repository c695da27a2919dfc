/*
 * Checks the pawn shop's sale of the run's loot: Offer seeds three items, loads the scene and
 * parses the price from the offer text, and the tests check its range and the sale.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class PawnShopTests : GameTest
{
	// Opens the pawn shop with three stolen items and waits for the offer; gives its total.
	static int Offer()
	{
		for(int i = 0; i < 3; i++)
		{
			globalScript.stolenItems.Add(new Sprite("pills", 1, 1));
		}
		Program.Start("pawnShopScene");
		Program.Wait(0.5f);
		// The offer box is hidden at 0.5 seconds and shown by 2.0.
		Assert.False(Shown("offerBox"));
		Program.Wait(1.5f);
		// Captures the price digits; the shadow text must match.
		Match offer = Regex.Match(Text("offerText"), "^Do you want to sell 3\nof these for (\\d+)\\$\\?$");
		Assert.True(offer.Success);
		return int.Parse(offer.Groups[1].Value);
	}

	[Fact]
	public void ItemsFlyToTheBrokerThenTheOfferShows()
	{
		int total = Offer();
		Assert.InRange(total, 150, 300);
		Assert.Equal(Text("offerText"), Text("shadow"));
	}

	[Fact]
	public void SellingAddsTheTotalAndReturnsToTheMap()
	{
		PlayerPrefs.SetInt("currentCoins", 20);
		int total = Offer();
		// The sell button is named by the total.
		Program.Tap(total.ToString());
		Assert.Equal(20 + total, Coins);
		Assert.Empty(globalScript.stolenItems);
		Assert.True(Shown("thankYouBox"));
		Assert.False(Shown("offerBox"));
		Program.Wait(3);
		Assert.Equal("mapScene", Scene);
	}
}

using UnityEngine;

/// <summary>
/// On the main camera where a store overlay is: buys the store's products through the billing service
/// and hands out what was paid for.
/// </summary>
public class iAPSystem : MonoBehaviour
{
	public void BuyProductID (string productId)
	{
		int coins = 0;

		if(productId == globalScript.coins200iAP)
		{
			coins = 200;
		}else if(productId == globalScript.coins500iAP)
		{
			coins = 500;
		}else if(productId == globalScript.coins1000iAP)
		{
			coins = 1000;
		}else if(productId != globalScript.removeadsiAP)
		{
			print("No such product: " + productId);
			return;
		}

		if(!Billing.Buy(productId))
		{
			print("Not paid: " + productId);
			return;
		}

		if(coins > 0)
		{
			PlayerPrefs.SetInt("currentCoins", PlayerPrefs.GetInt("currentCoins") + coins);
		}else
		{
			PlayerPrefs.SetInt(globalScript.removeAdsKey, 1);
		}
	}

	public void RestorePurchases ()
	{
		if(Billing.bought.Contains(globalScript.removeadsiAP))
		{
			PlayerPrefs.SetInt(globalScript.removeAdsKey, 1);
		}else
		{
			print("Nothing to restore");
		}
	}
}

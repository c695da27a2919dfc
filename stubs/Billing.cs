// Stand-in for the app store's billing service, which is not rebuilt here. It answers unpaid to every
// purchase, and so has no earlier purchases to restore; only a test may set answersPaid.
using System.Collections.Generic;

public static class Billing
{
	public static bool answersPaid;
	// The products paid for before, which the store remembers for a restore.
	public static List<string> bought = new List<string>();

	// Whether the product was paid for.
	public static bool Buy(string productId)
	{
		if(answersPaid)
		{
			bought.Add(productId);
		}
		return answersPaid;
	}
}

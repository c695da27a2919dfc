using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from cleared PlayerPrefs (past the first launch) and shared state, with the console
// read, and plays through the example's scenes and commands.
public class GameTest
{
	protected StringWriter console = new StringWriter();

	public GameTest()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("firstTime", 1);
		globalScript.stolenItems.Clear();
		globalScript.status = string.Empty;
		globalScript.lastScene = string.Empty;
		globalScript.laneChosen = "drugstoreButton";
		touchController.FocusObject = null;
		ApplovinAds.videoReady = true;
		Billing.answersPaid = false;
		Billing.bought.Clear();
		Console.SetOut(console);
	}

	protected static string Scene { get { return SceneManager.GetActiveScene().name; } }
	protected static int Coins { get { return PlayerPrefs.GetInt("currentCoins"); } }

	protected static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	protected static string Text(string name)
	{
		return GameObject.Find(name).GetComponent<TextMesh>().text;
	}

	protected int Printed(string text)
	{
		return console.ToString().Split('\n').Count(line => line.Contains(text));
	}

	// Runs the lane with five quick steals, item1 to item5.
	protected static void StealFive()
	{
		for(int i = 1; i <= 5; i++)
		{
			Program.Tap("item" + i);
			Program.Wait(1.1f);
		}
	}

	// Waits in the lane, in plain sight, until the guard has caught the player and the prison shows.
	protected static void GetCaught()
	{
		Program.Wait(17);
		Assert.True(Shown("prisonGroup"));
	}
}

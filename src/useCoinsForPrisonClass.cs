/*
 * Pays 500 saved coins to leave prison. With enough coins, it deducts and saves them, plays the
 * second AudioSource and loads the map scene half a second later. Otherwise it opens the store
 * group. Start shows nocoinsText for three seconds when the balance is already under 500.
 */
using UnityEngine;

public class useCoinsForPrisonClass : MonoBehaviour, ITouchable
{
	bool mustFocus = true;

	public bool MustFocus
	{
		get { return mustFocus;}
		set {;}
	}

	public GameObject storeGroup;
	public GameObject nocoinsText;
	float scale = 0.8f;
	Vector3 baseScale;

	public bool TouchBegan(Vector2 touchPosition)
	{
		baseScale = transform.localScale;
		transform.localScale = new Vector3(baseScale.x * scale, baseScale.y*scale, baseScale.z);
		transform.GetComponent<Renderer>().material.color = new Color(0.7f,0.7f,0.7f);

		return false;
	}

	public bool TouchMoved(Vector2 touchPosition, bool isInBounds)
	{
		if(!isInBounds)
		{
			transform.localScale = baseScale;
			transform.GetComponent<Renderer>().material.color = new Color(1,1,1);
			touchController.FocusObject = null;
		}
		return false;
	}

	public bool TouchEnded(Vector2 touchPosition)
	{

		transform.localScale = baseScale;
		transform.GetComponent<Renderer>().material.color = new Color(1,1,1);
		touchController.FocusObject = null;

		int coins = PlayerPrefs.GetInt("currentCoins");

		// For example, 650 coins leave 150 stored under "currentCoins". A balance of exactly 500
		// is enough and leaves 0.
		if(coins >= 500)
		{
			if(Application.isMobilePlatform)
			{
				Admob.HideTopBanner();
			}

			coins -= 500;

			PlayerPrefs.SetInt("currentCoins", coins);
			// Off until the map loads, so a second tap cannot pay twice.
			GetComponent<Collider2D>().enabled = false;
			GetComponents<AudioSource>()[1].Play();



			// This value tween animates nothing; its completion callback serves only as a timer
			// for the scene load.
			LeanTween.value(0,1f,0.5f).setOnComplete(()=> {
				
				UnityEngine.SceneManagement.SceneManager.LoadScene("mapScene");
			});
		}else
		{
			storeGroup.SetActive(true);
		}
		
		return false;
	}

	void Start()
	{
		int coins = PlayerPrefs.GetInt("currentCoins");
		if(coins < 500)
		{
			nocoinsText.SetActive(true);
			LeanTween.value(0,1,3f).setOnComplete(()=> {
				nocoinsText.SetActive(false);
			});

		}
	}
}

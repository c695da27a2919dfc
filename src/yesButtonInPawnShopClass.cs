/*
 * Accepts the pawn shop offer; the object's name holds the price as an integer. A release adds
 * that amount to the saved coins, plays the second AudioSource, clears the stolen items and shows
 * the thank-you box. It then starts the pawnGuy Animator and hides the parent offer box. A 3 s
 * tween started on release loads the map scene when it ends.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class yesButtonInPawnShopClass : MonoBehaviour, ITouchable {

	private bool mustFocus = true;

	public bool MustFocus { get { return mustFocus; } set { } } // must get TouchController's focus

	Vector3 baseScale;
	public GameObject thankYouBox;

	public Animator pawnGuy;

	static System.Action gc;

	float scale = 0.8f;

	public bool TouchBegan (Vector2 touchPosition)
	{
		baseScale = transform.localScale;
        transform.localScale = new Vector3(baseScale.x*scale, baseScale.y*scale, baseScale.z);
        GetComponent<Renderer>().material.color = new Color (0.7f,0.7f,0.7f);
		GetComponent<AudioSource>().Play();
        return false;
	}


	public bool TouchMoved (Vector2 touchPosition, bool isInBounds)
	{
		return false;
	}


	public bool TouchEnded (Vector2 touchPosition)
	{
        transform.localScale = baseScale;
        GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f);
        touchController.FocusObject = null;

		int currentCoins = PlayerPrefs.GetInt ("currentCoins");

		// int.Parse throws if the name is not an integer; a name of "240" adds 240 coins.
		currentCoins += int.Parse (transform.name);

		PlayerPrefs.SetInt ("currentCoins", currentCoins);

		GetComponents<AudioSource> () [1].Play ();

		LeanTween.value (0f, 1f, 3f).setOnComplete (() => {
			SceneManager.LoadScene("mapScene");
		});

		globalScript.stolenItems.Clear ();

		thankYouBox.SetActive (true);
		pawnGuy.enabled = true;

        transform.parent.gameObject.SetActive(false);

        return false;

	}


}

/*
 * Loads the scene named in backScene when this button is released. A press shrinks and darkens the
 * button and plays its click sound. A release restores the button, hides the top banner on mobile
 * and drops any stolen items beyond the last full group of five.
 */
using UnityEngine;

public class backButtonClass : MonoBehaviour, ITouchable
{
	bool mustFocus = true;

	public bool MustFocus
	{
		get { return mustFocus;}
		set {;}
	}

	public string backScene;
	float scale = 0.8f;
	Vector3 baseScale;

	public bool TouchBegan(Vector2 touchPosition)
	{
		GetComponent<AudioSource>().Play();

		baseScale = transform.localScale;
		transform.localScale = new Vector3(baseScale.x * scale, baseScale.y*scale, baseScale.z);
		GetComponent<Renderer>().material.color = new Color(0.7f,0.7f,0.7f);

		return false;
	}

	public bool TouchMoved(Vector2 touchPosition, bool isInBounds)
	{
		if(!isInBounds)
		{
			transform.localScale = baseScale;
			GetComponent<Renderer>().material.color = new Color(1,1,1);
			touchController.FocusObject = null;
		}
		return false;
	}

	public bool TouchEnded(Vector2 touchPosition)
	{
		
		transform.localScale = baseScale;
		GetComponent<Renderer>().material.color = new Color(1,1,1);
		touchController.FocusObject = null;

		if(Application.isMobilePlatform)
		{
			Admob.HideTopBanner();
		}


		// This trims stolenItems down to a multiple of five by removing items from the end. For
		// example, 7 items give i = 2, so the last two are removed and 5 remain. 10 items are left
		// untouched.
		if(globalScript.stolenItems.Count % 5 != 0)
		{
			for(int i = globalScript.stolenItems.Count % 5, j = 1; j <= i; j++)
			{
				globalScript.stolenItems.RemoveAt(globalScript.stolenItems.Count - 1);
			}
		}
		UnityEngine.SceneManagement.SceneManager.LoadScene(backScene);

		return false;
	}
}

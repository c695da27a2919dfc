/*
 * Leaves prison through a rewarded video when released, with the usual press feedback. The object
 * named "watchVideoJail" loads the map scene directly when no rewarded video is available. Any
 * other object calls globalScript.showVideoOutOfPrison without checking.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class watchVideoOutOfPrisonClass : MonoBehaviour, ITouchable
{
	bool mustFocus = true;

	public bool MustFocus
	{
		get { return mustFocus;}
		set {;}
	}

	float scale = 0.8f;
	Vector3 baseScale;

	public bool TouchBegan(Vector2 touchPosition)
	{
		// Saves the current scale before shrinking x and y by 0.8, so TouchMoved and TouchEnded
		// can restore it exactly.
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

		if(transform.name == "watchVideoJail")
		{
			if(ApplovinAds.HasRewardedVideo())
			{
				globalScript.showVideoOutOfPrison();
			}else
			{
				SceneManager.LoadScene("mapScene");
			}
		}else
		{
			globalScript.showVideoOutOfPrison();
		}



		
		return false;
	}
}

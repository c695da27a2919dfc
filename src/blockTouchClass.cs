/*
 * Absorbs touches: a press or move does nothing, and a release only clears the focus. When this
 * object's parent is the disclaimer group, the group is shown only on the first run.
 */
using UnityEngine;

public class blockTouchClass : MonoBehaviour, ITouchable
{
	bool mustFocus = true;

	public bool MustFocus
	{
		get { return mustFocus;}
		set {;}
	}

	public bool TouchBegan(Vector2 touchPosition)
	{

		return false;
	}

	public bool TouchMoved(Vector2 touchPosition, bool isInBounds)
	{

		return false;
	}

	public bool TouchEnded(Vector2 touchPosition)
	{
		touchController.FocusObject = null;

		return false;
	}

	bool done;

	void Start()
	{
		if(!done)
		{
			done = true;

			if(transform.parent.name == "disclaimerGroup")
			{
				// PlayerPrefs returns 0 for a missing key. So the first launch records 1 and keeps
				// the disclaimer visible, and every later launch hides the parent group.
				if(PlayerPrefs.GetInt("firstTime") == 0)
				{
					PlayerPrefs.SetInt("firstTime", 1);
				}else
				{
					transform.parent.gameObject.SetActive(false);
				}


			}

		}


	}
}

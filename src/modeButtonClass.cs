/*
 * A mode button that launches the cashier or customer scene, or sells access for 1000 coins while
 * its lock child is shown. OnEnable takes child 0 as the lock marker and picks the mode from the
 * object's name. A press shrinks the button to 80% and tints it grey. Leaving bounds or releasing
 * restores the scale captured at the press and clears touchController.FocusObject.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class modeButtonClass : MonoBehaviour, ITouchable {

	private bool mustFocus = true;

	public bool MustFocus { get { return mustFocus; } set { } } // must get TouchController's focus

	public GameObject shopHover;

    Transform lockObject;

    bool isCashierMode;

    Vector3 baseScale;

    float scale = 0.8f;

    void OnEnable() {
  		lockObject = transform.GetChild (0);

  		if (transform.name == "cashierButton") {
  			isCashierMode = true;
  		}
  		else {
  			isCashierMode = false;
  		}
  	}

    public bool TouchBegan(Vector2 touchPosition)
	{
		GetComponent<AudioSource>().Play();
        baseScale = transform.localScale;
        transform.localScale = new Vector3(baseScale.x * scale, baseScale.y * scale, baseScale.z);
        Colorize(0.7f, 0.7f, 0.7f);
        return false;
	}


	public bool TouchMoved(Vector2 touchPosition, bool isInBounds)
	{
		if (!isInBounds)
        {
            transform.localScale = baseScale;
            Colorize(1f, 1f, 1f);
            touchController.FocusObject = null;
        }

        return false;
	}


	public bool TouchEnded(Vector2 touchPosition)
	{
        transform.localScale = baseScale;
        Colorize(1f, 1f, 1f);

        touchController.FocusObject = null;

    	// The button counts as locked while child 0 is active. Example: 1500 coins becomes 500 and
    	// children 0 and 1 are hidden, so the next release loads a scene. With 800 coins the
    	// parent panel is hidden and shopHover is shown instead.
    	if(lockObject.gameObject.activeSelf){
			int currentCoins = PlayerPrefs.GetInt ("currentCoins");
			if (currentCoins >= 1000) {
				currentCoins -= 1000;

				PlayerPrefs.SetInt ("currentCoins", currentCoins);
                transform.GetChild(0).gameObject.SetActive(false);
                transform.GetChild(1).gameObject.SetActive(false);

			} else {
				transform.parent.gameObject.SetActive(false);
				shopHover.SetActive (true);
			}
    	}
    	else if(isCashierMode){
    		SceneManager.LoadScene ("cashierModeScene");
    	} else {
    		SceneManager.LoadScene ("customerModeScene");
    	}

        return false;
	}

	/// <summary>
	/// Tints children 0 and 1 as well as the button itself, so the object needs at least two
	/// children with Renderers.
	/// </summary>
	void Colorize (float r, float g, float b) {
  		transform.GetChild(0).GetComponent<Renderer>().material.color = new Color(r,g,b);
  		transform.GetChild(1).GetComponent<Renderer>().material.color = new Color(r,g,b);
  		GetComponent<Renderer>().material.color = new Color(r,g,b);
  	}

}

/*
 * A press-and-release button that asks the iAPSystem on the main camera to restore purchases.
 * Start caches that component, so it must exist on Camera.main before the first release. A press
 * shrinks the button to 80% and tints it grey. Leaving bounds or releasing restores the scale
 * captured at the press and clears touchController.FocusObject. Only a release calls
 * RestorePurchases.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class restoreButtonClass : MonoBehaviour, ITouchable {
    
  	private bool mustFocus = true;

  	public bool MustFocus { get { return mustFocus; } set { } } // must get TouchController's focus

  	iAPSystem iap;

  	Vector3 baseScale;
  	float scale = 0.8f;

  	void Start () {
  		iap = Camera.main.GetComponent<iAPSystem>();
  	}

	public bool TouchBegan (Vector2 touchPosition)
	{
        this.GetComponent<AudioSource>().Play();
        baseScale = transform.localScale;
        transform.localScale = new Vector3(baseScale.x * scale, baseScale.y * scale, baseScale.z);
        GetComponent<Renderer>().material.color = new Color(0.7f, 0.7f, 0.7f);
        return false;
	}


	public bool TouchMoved (Vector2 touchPosition, bool isInBounds)
	{
        if (!isInBounds)
        {
            transform.localScale = baseScale;
            GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f);
            touchController.FocusObject = null;
        }
        return false;
	}


	public bool TouchEnded (Vector2 touchPosition)
	{
        transform.localScale = baseScale;
        GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f);
        touchController.FocusObject = null;
        iap.RestorePurchases();
        return false;
	}




}

/*
 * A button that shows or hides the hoverScene shop overlay, flipping it on each release. Its
 * TouchMoved does nothing, so the pressed 80% grey look stays until the finger lifts, whether or
 * not it is still over the button.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class shopButtonClass : MonoBehaviour, ITouchable {

	public GameObject hoverScene;

	private bool mustFocus = true;

	public bool MustFocus { get { return mustFocus; } set { } } // must get TouchController's focus

    Vector3 baseScale;

    float scale = 0.8f;

	void Start () {
        // The full-screen ad is requested only outside menuScene, only when playButtonClass has
        // not marked the last scene as "menu", and never for the closeButton instance. lastScene
        // is then cleared.
        if (SceneManager.GetActiveScene().name != "menuScene" && globalScript.lastScene!="menu" && transform.name != "closeButton")
        {
            globalScript.lastScene = string.Empty;
            print("DONE THERE");
            globalScript.showFullScreenAd();
        }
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
		return false;
	}


	public bool TouchEnded (Vector2 touchPosition)
	{
        transform.localScale = baseScale;
        GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f);
        touchController.FocusObject = null;

        if (hoverScene.activeSelf)
        {
            hoverScene.SetActive(false);
        }
        else
        {
            hoverScene.SetActive(true);
        }
        return false;
	}


}

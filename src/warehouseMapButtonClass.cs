/*
 * An invisible map hotspot that either loads the gas pump scene directly or opens the hoverScene
 * mode panel. It is transparent at rest, shows a 60% white highlight while pressed, and turns
 * transparent again when the touch leaves or lifts. Start caches the panel's modeSelectClass and,
 * on the toysPrizesButton instance, requests a full-screen ad.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class warehouseMapButtonClass : MonoBehaviour, ITouchable {
  
   	public GameObject hoverScene;
   	public string sceneName;

	private modeSelectClass hoverScript;

  	private bool isCustomerLocked;
  	private bool isCashierLocked;

	private bool mustFocus = true;

	public bool MustFocus { get { return mustFocus; } set { } } // must get TouchController's focus

	// Use this for initialization

	void Awake () {

		GetComponent<SpriteRenderer> ().material.color = new Color (0f, 0f, 0f, 0f);
	}

	void Start () {
		hoverScript = hoverScene.GetComponent <modeSelectClass>	();

		if (transform.name == "toysPrizesButton") {
			globalScript.showFullScreenAd ();
		}

		if (PlayerPrefs.GetInt ("isAllUnlocked") == 1) {
			isCustomerLocked = false;
  			isCashierLocked = false;
		}

	}

	public bool TouchBegan (Vector2 touchPosition)
	{

		GetComponent<AudioSource> ().Play ();

		GetComponent<SpriteRenderer> ().material.color = new Color (1f, 1f, 1f, 0.6f);


        return false;

	}


	public bool TouchMoved (Vector2 touchPosition, bool isInBounds)
{
        if (!isInBounds)
        {

            GetComponent<SpriteRenderer>().material.color = new Color(0f, 0f, 0f, 0f);

            touchController.FocusObject = null;
        }
        return false;

	}


	public bool TouchEnded (Vector2 touchPosition)
	{
        GetComponent<SpriteRenderer>().material.color = new Color(0f, 0f, 0f, 0f);

        touchController.FocusObject = null;

		if (sceneName == "gasPumpScene") {
			SceneManager.LoadScene (sceneName);
		}
		else {
			// The flags are copied before the panel is activated. Activating hoverScene runs
			// modeSelectClass.OnEnable, which then sets both flags itself.
			hoverScript.isCustomerLocked = isCustomerLocked;
			hoverScript.isCashierLocked = isCashierLocked;
			hoverScene.SetActive(true);
		}
        
        return false;

	}

}

/*
 * A map location button that either enters its lane's scene or, while locked, sells an unlock for
 * 500 coins. When leaveAsIs is false, the sprite acts as an invisible hotspot: transparent at
 * rest, with a 60% white highlight while pressed. Start combines the inspector flag mustBeLocked
 * with a persisted "<name>Unlock" PlayerPrefs entry to set isLocked and show or hide the lock
 * icon.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class mapButtonClass : MonoBehaviour, ITouchable {
  
   	public bool mustBeLocked;

   	public string nextSceneName;

   	public bool leaveAsIs;

   	public GameObject shopOver;

   	public GameObject pawnText;
   	public GameObject lockIMG;

   	public GameObject storeGroup;

	private modeSelectClass hoverScript;
	private bool isLocked;

    private List<string> drugstoreItems;
    private List<string> departmentItems;
    private List<string> dollarItems;

	private bool mustFocus = true;

	public bool MustFocus { get { return mustFocus; } set { } } // must get TouchController's focus

	void Awake () {

        if (!leaveAsIs) {
            GetComponent<SpriteRenderer>().material.color = new Color(0f, 0f, 0f, 0f);
		}

        // This runs only on the drugstore button, and only on return from the game scene.
        // lastScene is cleared so the pawn prompt appears once; the prompt then fades to
        // transparent over 2 s after a 1.5 s delay and is deactivated.
        if(transform.name=="drugstoreButton" && globalScript.lastScene=="game")
        {
            globalScript.lastScene = string.Empty;
            pawnText.SetActive(true);
            LeanTween.alpha(pawnText, 0f, 2f)
                     .setDelay(1.5f)
                     .setOnComplete(()=>
            {
                pawnText.SetActive(false);
            });
        }
	}

	void Start () {

		// GetInt returns 0 when the key has never been saved, so a button with no saved entry
		// counts as not purchased.
		int unlock = PlayerPrefs.GetInt (transform.name + "Unlock");

		if (!mustBeLocked)
        {
			lockIMG.SetActive (false);
		}

		if (unlock == 1) {
			mustBeLocked = false;
			lockIMG.SetActive (false);
		}

		if (mustBeLocked) {
			isLocked = true;
		}

	}

	public bool TouchBegan (Vector2 touchPosition)
	{
		
		GetComponent<AudioSource> ().Play ();

		if (!leaveAsIs) {
			GetComponent<SpriteRenderer> ().material.color = new Color (1f, 1f, 1f, 0.6f);
		}
        else
        {
            GetComponent<SpriteRenderer>().material.color = new Color(0.7f, 0.7f, 0.7f);
        }

        return false;

	}


	public bool TouchMoved (Vector2 touchPosition, bool isInBounds) {

       if (!isInBounds)
        {

            if (!leaveAsIs)
            {
                GetComponent<SpriteRenderer>().material.color = new Color(0f, 0f, 0f, 0f);
            }
            else if (!isLocked)
            {
                GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f);
            }
            else
            {
                GetComponent<SpriteRenderer>().material.color = new Color(0.7f, 0.7f, 0.7f);
            }

            touchController.FocusObject = null;
        }
        return false;

	}


	public bool TouchEnded (Vector2 touchPosition)
	{
        if (!leaveAsIs)
        {
            GetComponent<SpriteRenderer>().material.color = new Color(0f, 0f, 0f, 0f);
        }
        else if (!isLocked)
        {
            GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f);
        }
        else
        {
            GetComponent<SpriteRenderer>().material.color = new Color(0.7f, 0.7f, 0.7f);
        }

        touchController.FocusObject = null;

		// Example: with 720 coins the unlock is saved, the balance becomes 220 and the second
		// AudioSource plays, so the object needs at least two AudioSources. With 499 coins
		// storeGroup opens instead. An unlocked button stores its name in globalScript.laneChosen
		// and loads nextSceneName.
		if (isLocked) {
			int currentCoins = PlayerPrefs.GetInt ("currentCoins");
			if (currentCoins >= 500) {
				PlayerPrefs.SetInt(transform.name + "Unlock",1);

				currentCoins -= 500;

				PlayerPrefs.SetInt ("currentCoins", currentCoins);

				GetComponents<AudioSource> () [1].Play ();

				isLocked = false;

				lockIMG.SetActive (false);

			} else {
				storeGroup.SetActive (true);
			}
		} else {
			globalScript.laneChosen = transform.name;
        	SceneManager.LoadScene (nextSceneName);
		}
        
        return false;

	}

   
  	void OnFullCartClosed () {
  	}

}

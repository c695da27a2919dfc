/*
 * Toggles the player character between hiding and exposed when released, and pulses its own size
 * while the guard is near. Start resets the round: it clears stolen items, sets the quota to five
 * and clears the shared status. It also activates the chosen girl under stealGirls and publishes
 * her Animator as globalScript.stealerAnimator, which the item script uses.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class hideButtonClass : MonoBehaviour, ITouchable
{
	bool mustFocus = true;

	public bool MustFocus
	{
		get { return mustFocus;}
		set {;}
	}

	[HideInInspector]
	public GameObject stealGirls;
	public GameObject arrowLeft;
	public GameObject arrowRight;
	[HideInInspector]
	public GameObject securityGuard;
	public Sprite hideOn;
	public Sprite hideOff;
	Animator girlAnimator;
	SpriteRenderer thisRend;
	Vector2 leftBottomScreen;
	float scale = 0.8f;
	float timer;
	bool isHiding;
	Vector3 baseScale;


	public bool TouchBegan(Vector2 touchPosition)
	{
		baseScale = transform.localScale;
		transform.localScale = new Vector3(baseScale.x * scale, baseScale.y*scale, baseScale.z);

		return false;
	}

	public bool TouchMoved(Vector2 touchPosition, bool isInBounds)
	{
		return false;
	}

	public bool TouchEnded(Vector2 touchPosition)
	{
		
		transform.localScale = baseScale;
		touchController.FocusObject = null;

		// Toggling is refused while an item is being stolen or after capture. Animator status 1
		// marks hiding, and the guard's detection skips that status.
		if(globalScript.status != "stealing" && globalScript.status != "caught")
		{
			if(girlAnimator.GetInteger("status") != 1)
			{
				girlAnimator.SetInteger("status", 1);
				arrowLeft.SetActive(false);
				arrowRight.SetActive(false);
				// Running tweens on the girl are cancelled first, so an unfinished tint tween
				// cannot override the new one.
				LeanTween.cancel(girlAnimator.gameObject);
				LeanTween.color(girlAnimator.gameObject,new Color(0.8f, 0.8f, 0.8f, 0.7f),0.2f);
				globalScript.status = "hiding";
				isHiding = true;
				thisRend.sprite = hideOn;
			}else
			{
				girlAnimator.SetInteger("status", 0);
				arrowLeft.SetActive(true);
				arrowRight.SetActive(true);
				LeanTween.cancel(girlAnimator.gameObject);
				LeanTween.color(girlAnimator.gameObject,new Color(1,1,1,1),0.2f);
				globalScript.status = string.Empty;
				isHiding = false;
				thisRend.sprite = hideOff;
			}
		}
	
		return false;
	}



	// Use this for initialization
	void Start ()
	{
		thisRend = GetComponent<SpriteRenderer>();
		isHiding = false;
		stealGirls = GameObject.Find("stealGirls");
		securityGuard = GameObject.Find("security");

		globalScript.stolenItems.Clear();

		if(Application.isMobilePlatform)
		{
			Admob.ShowTopBanner();

		}


		globalScript.itemsToSteal = 5;
		globalScript.status = string.Empty;
		leftBottomScreen = Camera.main.ScreenToWorldPoint(new Vector2(0,0));


	

		girlAnimator = stealGirls.transform.GetChild(globalScript.chosenGirl).GetComponent<Animator>();
		girlAnimator.gameObject.SetActive(true);
		globalScript.stealerAnimator = girlAnimator;

	}
	
	// Update is called once per frame
	void Update ()
	{
		// Pins the girl at world x = 0 every frame, because only the background scrolls.
		Vector2 newPos = girlAnimator.transform.position;
		newPos.x = 0;
		girlAnimator.transform.position = newPos;

		// While the guard is within 12 units of the centre and the girl is not hiding, the scale
		// is 0.66 + |sin(timer)| * 0.125, with timer rising by 0.2 per frame. At timer 1.0 this
		// gives 0.66 + 0.841 * 0.125 ≈ 0.765, so the size swings between 0.66 and 0.785. Assigning
		// a Vector2 to localScale sets z to 0.
		if(securityGuard.transform.position.x < 12 && securityGuard.transform.position.x > -12 && !isHiding)
		{
			timer += 0.2f;
			Vector2 newScale = transform.localScale;
			newScale.x = 0.66f + Mathf.Abs(Mathf.Sin(timer))*0.125f;
			newScale.y = newScale.x;
			transform.localScale = newScale;
		}else
		{
			timer = 0f;
			Vector2 newScale = transform.localScale;
			newScale.x = 0.66f;
			newScale.y = 0.66f;
			transform.localScale = newScale;
		}
	}
}

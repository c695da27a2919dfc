/*
 * Scrolls the active background by speedX world units every frame while this arrow is held.
 * TouchBegan starts scrolling and the walk animation only when the shared status is empty. Update
 * moves the background and clamps it at the screen edge. TouchEnded stops scrolling and returns
 * the girl to idle. Each arrow re-enables its opposite arrow while it scrolls, and disables itself
 * at the edge.
 */
using UnityEngine;

public class moveBackgroundClass : MonoBehaviour, ITouchable
{
	bool mustFocus = true;

	public bool MustFocus
	{
		get { return mustFocus;}
		set {;}
	}


	public GameObject stealGirls;
	public float speedX;
	public GameObject bg;
	public GameObject oppositeButton;
	GameObject activeBG;
	Bounds bgBounds;
	bool isFocus;
	Animator girlAnimator;


	float scale = 0.8f;
	Vector3 baseScale;


	public bool TouchBegan(Vector2 touchPosition)
	{

		isFocus = true;

		baseScale = transform.localScale;
		transform.localScale = new Vector3(baseScale.x * scale, baseScale.y*scale, baseScale.z);

	
		GetComponent<Renderer>().material.color = new Color(0.7f,0.7f,0.7f);

		// Any non-empty status (hiding, stealing, caught or done) leaves isFocus false, so the
		// press gives only visual feedback. Animator status 4, the caught pose, is never
		// overwritten.
		if(globalScript.status == string.Empty)
		{
			if(girlAnimator.GetInteger("status") != 4)
			{
				girlAnimator.SetInteger("status", 2);
			}
			

			// The sign of the girl's x scale sets her facing: a positive speedX gives a negative x
			// scale.
			if(speedX > 0)
			{
				
				Vector2 newScale = girlAnimator.transform.localScale;
				newScale.x = -Mathf.Abs(girlAnimator.transform.localScale.x);
				girlAnimator.transform.localScale = newScale;
			}else if(speedX < 0)
			{
				Vector2 newScale = girlAnimator.transform.localScale;
				newScale.x = Mathf.Abs(girlAnimator.transform.localScale.x);
				girlAnimator.transform.localScale = newScale;
			}


		}else
		{
			isFocus = false;
		}

		return false;
	}

	public bool TouchMoved(Vector2 touchPosition, bool isInBounds)
	{
		return false;
	}

	public bool TouchEnded(Vector2 touchPosition)
	{


		isFocus = false;

		transform.localScale = baseScale;
		GetComponent<Renderer>().material.color = new Color(1,1,1);
		touchController.FocusObject = null;

		if(globalScript.status == string.Empty)
		{
			if(girlAnimator.GetInteger("status") != 4)
			{
				girlAnimator.SetInteger("status", 0);
			}
			

			
		}

		return false;

	}

	void Update()
	{
		if(isFocus)
		{
			
			activeBG.transform.position = new Vector3(activeBG.transform.position.x + speedX, activeBG.transform.position.y, activeBG.transform.position.z);
			oppositeButton.GetComponent<SpriteRenderer>().enabled = true;
			oppositeButton.GetComponent<Collider2D>().enabled = true;

			if(speedX < 0)
			{
				// With a negative speedX, scrolling stops when the background's right edge reaches
				// the screen's right edge. For example, with extents.x 15 and the screen edge at x
				// = 8, the background snaps to x = -7. TouchEnded restores the button, and hiding
				// it and disabling its collider block further presses until the opposite arrow
				// re-enables it.
				if(activeBG.transform.position.x + bgBounds.extents.x <= Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 1)).x)
				{
					activeBG.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 1)).x - bgBounds.extents.x, activeBG.transform.position.y, activeBG.transform.position.z);
					TouchEnded(new Vector2(0,0));
					GetComponent<SpriteRenderer>().enabled = false;
					GetComponent<Collider2D>().enabled = false;
				}else
				{
					GetComponent<SpriteRenderer>().enabled = true;
					GetComponent<Collider2D>().enabled = true;
				}
			}else if(speedX > 0)
			{
				if(activeBG.transform.position.x - bgBounds.extents.x >= Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 1)).x)
				{
					activeBG.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 1)).x + bgBounds.extents.x, activeBG.transform.position.y, activeBG.transform.position.z);
					TouchEnded(new Vector2(0,0));
					GetComponent<SpriteRenderer>().enabled = false;
					GetComponent<Collider2D>().enabled = false;
				}else
				{
					GetComponent<SpriteRenderer>().enabled = true;
					GetComponent<Collider2D>().enabled = true;
				}
			}
		}

	}


	// Use this for initialization
	void Start ()
	{
		// The positive-speed arrow starts hidden and inert; it becomes usable only after the other
		// arrow has scrolled.
		if(speedX > 0)
		{
			GetComponent<SpriteRenderer>().enabled = false;
			GetComponent<Collider2D>().enabled = false;
		}
		stealGirls = GameObject.Find("stealGirls");
		girlAnimator = stealGirls.transform.GetChild(globalScript.chosenGirl).GetComponent<Animator>();

		//get the active bg
		for(int i = 0; i < bg.transform.childCount; i++)
		{
			if(bg.transform.GetChild(i).gameObject.activeSelf == true)
			{
				activeBG =  bg.transform.GetChild(i).gameObject;
				break;
			}
		}


		// The bounds are read once, and only their extents are used later; moving the background
		// does not change them. Start needs at least one active child under bg.
		bgBounds = activeBG.GetComponent<SpriteRenderer>().bounds;
	
	}

}

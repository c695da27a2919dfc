/*
 * Steals this item when pressed while the shared status is empty. A new sprite is loaded from
 * currentCategory[item], tweened to (0, -2) and shrunk. When the move completes, the sprite is
 * added to stolenItems, itemsToSteal drops by one and the status is cleared. When itemsToSteal
 * reaches zero, the status becomes "done" and the map scene loads two seconds later.
 */
using UnityEngine;

public class stealableItemClass : MonoBehaviour, ITouchable
{
	bool mustFocus = true;

	public bool MustFocus
	{
		get { return mustFocus;}
		set {;}
	}


	
	public int item;
	 
	GameObject finalGroup;
	Vector3 baseScale;
	float scale = 0.8f;


	public bool TouchBegan(Vector2 touchPosition)
	{
		baseScale = transform.localScale;
		transform.localScale = new Vector3(baseScale.x * scale, baseScale.y*scale, baseScale.z);

		GetComponent<Renderer>().material.color = new Color(0.7f,0.7f,0.7f);

		if(globalScript.status == string.Empty)
		{
			GetComponent<AudioSource>().Play();

			// "stealing" blocks further steals, hiding and scrolling until the move tween
			// completes one second later.
			globalScript.status = "stealing";

			GameObject obj = new GameObject();
			SpriteRenderer objRend = obj.AddComponent<SpriteRenderer>();
			objRend.sortingOrder = 5;
			objRend.sprite = Resources.Load<Sprite>(globalScript.currentCategory[item]);
			Vector2 startPos = transform.position;
			objRend.transform.position = startPos;

			LeanTween.move(obj, new Vector2(0,-2f), 1f).setOnComplete(()=> {

				globalScript.stolenItems.Add(objRend.sprite);
				globalScript.itemsToSteal -= 1;
				globalScript.stealerAnimator.SetInteger("status", 0);

				globalScript.status = string.Empty;

				// The hide button's Start sets a quota of five, so the fifth completed steal
				// brings itemsToSteal to 0 and ends the round.
				if(globalScript.itemsToSteal <= 0)
				{
					if(Application.isMobilePlatform)
					{
						Admob.HideTopBanner();
					}


					globalScript.status = "done";
					finalGroup = GameObject.Find("finalGroup");
					finalGroup.transform.GetChild(0).gameObject.SetActive(true);
					finalGroup.transform.GetChild(1).gameObject.SetActive(true);

					LeanTween.value(0,1,2).setOnComplete(()=> {
						globalScript.lastScene = "game";
						UnityEngine.SceneManagement.SceneManager.LoadScene("mapScene");

					});
				}


				
			});


			Vector2 targetScale = new Vector2(0.01f,0.01f);
			// The shrink starts halfway through the move, and its start switches the stealer to
			// animation status 3.
			LeanTween.scale(obj, targetScale, 0.5f).setDelay(0.5f).setOnStart(()=> {
				globalScript.stealerAnimator.SetInteger("status", 3);

			});
		}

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
		return false;
	}


}

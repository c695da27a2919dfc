/*
 * Walks the guard back and forth across its parent background and catches the girl when she stands
 * in front of him without hiding. A string state cycles through moveLeft, standThenMoveRight,
 * moveRight and standThenMoveLeft. The guard moves 0.035 local units per frame and pauses just
 * over one second at each edge. A capture clears the stolen items, sets the shared status to
 * "caught" and later swaps the jail text for the prison group. Once the shared status is "done",
 * Update does nothing.
 */
using UnityEngine;
using System;


public class securityClass : MonoBehaviour
{

	public GameObject stealGirls;
	public GameObject prisonGroup;
	string status;
	Animator thisAnimator;
	Vector2 baseScale;
	SpriteRenderer bgRend;
	SpriteRenderer thisRend;
	float timer;
	AudioSource[] audioSFX;
	Animator girlAnimator;

	// Use this for initialization
	void Start ()
	{
		audioSFX = GetComponents<AudioSource>();
		stealGirls = GameObject.Find("stealGirls");
		timer = 0;
		status = "moveLeft";
		thisAnimator = GetComponent<Animator>();
		baseScale = transform.localScale;
		girlAnimator = stealGirls.transform.GetChild(globalScript.chosenGirl).GetComponent<Animator>();
		bgRend = transform.parent.GetComponent<SpriteRenderer>();
		thisRend = GetComponent<SpriteRenderer>();
		// Activates the prison figure at the chosenGirl index under child 1, child 0 of the prison
		// group, before the group itself is shown.
		prisonGroup.transform.GetChild(1).GetChild(0).GetChild(globalScript.chosenGirl).gameObject.SetActive(true);
	}

	// Update is called once per frame
	void Update ()
	{

		if(globalScript.status == "done")
			return;

		if(status == "moveLeft")
		{
		

			// Entering walk status 1 schedules one random sound from AudioSources 0 to 3 to play
			// three seconds later. Range's integer upper bound is exclusive.
			if(thisAnimator.GetInteger("status") != 1)
			{
				thisAnimator.SetInteger("status", 1);
				LeanTween.value(0,1,3f).setOnComplete(()=> {
					audioSFX[UnityEngine.Random.Range(0,4)].Play();
				});

			}

			if(transform.localScale.x > 0)
			{
				Vector2 newScale = baseScale;
				newScale.x = -Mathf.Abs(baseScale.x);
				transform.localScale = newScale;
			}

			Vector2 newSecLocalPos = transform.localPosition;
			newSecLocalPos.x -= 0.035f;
			transform.localPosition = newSecLocalPos;

			// The parent sprite's half-width is compared with the guard's local x. At that edge
			// the guard switches to idle status 0 and the wait timer restarts.
			if(newSecLocalPos.x <= -bgRend.bounds.extents.x)
			{
				if(thisAnimator.GetInteger("status") != 0)
				{
					thisAnimator.SetInteger("status", 0);
				}

				status = "standThenMoveRight";
				timer = 0;
			}


		}else if(status == "moveRight")
		{


			if(thisAnimator.GetInteger("status") != 1)
			{
				LeanTween.value(0,1,3f).setOnComplete(()=> {
					audioSFX[UnityEngine.Random.Range(0,4)].Play();
				});

				thisAnimator.SetInteger("status", 1);
			}

			if(transform.localScale.x < 0)
			{
				Vector2 newScale = baseScale;
				newScale.x = Mathf.Abs(baseScale.x);
				transform.localScale = newScale;
			}

			Vector2 newSecLocalPos = transform.localPosition;
			newSecLocalPos.x += 0.035f;
			transform.localPosition = newSecLocalPos;

			if(newSecLocalPos.x >= bgRend.bounds.extents.x)
			{
				if(thisAnimator.GetInteger("status") != 0)
				{
					thisAnimator.SetInteger("status", 0);
				}


				status = "standThenMoveLeft";
				timer = 0;
			}


		}else if(status == "standThenMoveRight")
		{

			timer += Time.deltaTime;

			if(timer > 1)
			{
				status = "moveRight";
			}

		}else if(status == "standThenMoveLeft")
		{

			timer += Time.deltaTime;

			if(timer > 1)
			{
				status = "moveLeft";

			}
		}
		

		//collider detection
		if(status != "done")
		{
			// Detection is skipped while the girl's animator status is 1 (hiding). The girl is
			// caught only on the side the guard faces, set by the sign of his x scale, and within
			// his half-width plus 0.25. For example, a guard at x = 2 facing right with extents 1
			// catches her when 2 < x < 3.25.
			if(girlAnimator.GetInteger("status") != 1)
			{
				bool caught = false;
				if(transform.localScale.x > 0)
				{
					if(girlAnimator.transform.position.x > transform.position.x && girlAnimator.transform.position.x - transform.position.x < thisRend.bounds.extents.x + 0.25f)
					{
						caught = true;
					}

				}else
				{
					if(girlAnimator.transform.position.x < transform.position.x && transform.position.x - girlAnimator.transform.position.x < thisRend.bounds.extents.x + 0.25f)
					{
						caught = true;

					}
				}

				if(caught)
				{
					globalScript.stolenItems.Clear();
					globalScript.status = "caught";
					girlAnimator.SetInteger("status", 4);
					thisAnimator.SetInteger("status", 2);
					// The local status "done" matches no branch above, so the guard also stops
					// walking after a capture.
					status = "done";


					GameObject jailTextGroup = GameObject.Find("jailTextGroup");
					jailTextGroup.transform.GetChild(0).gameObject.SetActive(true);
					jailTextGroup.transform.GetChild(1).gameObject.SetActive(true);

					// After 2 seconds, sound 4 plays and the prison group appears, with only the
					// figure named like the playing girl active. Sound 5 plays 3 seconds after
					// that, so at least six AudioSources are required.
					LeanTween.value(0,1,2f).setOnComplete(()=> {
						LeanTween.value(0,1,3f).setOnComplete(()=> {
							audioSFX[5].Play();
						});
						audioSFX[4].Play();
						jailTextGroup.SetActive(false);
						prisonGroup.SetActive(true);
						

						GameObject girls = prisonGroup.transform.GetChild(1).GetChild(0).gameObject;

						for(int i = 0; i < girls.transform.childCount; i++)
						{
							GameObject child = girls.transform.GetChild(i).gameObject;
							if(child.name == girlAnimator.transform.name)
							{
								child.SetActive(true);
							}else
							{
								child.SetActive(false);
							}
						}
					
					});
				}
			}
		}
	}
}

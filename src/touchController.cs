using UnityEngine;

/// <summary>
/// On the main camera of every scene: turns the pointer (a phone's first touch) into calls on the
/// ITouchable under it, and keeps the touched one in FocusObject until its script sets it to null.
/// </summary>
public class touchController : MonoBehaviour
{
	public static ITouchable FocusObject;

	// Update is called once per frame
	void Update ()
	{
		Vector2 touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

		if(Input.GetMouseButtonDown(0))
		{
			// Only the front-most collider is touched, so a blocker holds taps away from what lies
			// behind it.
			if(FocusObject == null)
			{
				Collider2D hit = Physics2D.OverlapPoint(touchPosition);
				ITouchable touchable = hit == null ? null : hit.GetComponent<ITouchable>();

				if(touchable != null)
				{
					if(touchable.MustFocus)
					{
						FocusObject = touchable;
					}
					touchable.TouchBegan(touchPosition);
				}
			}
		}else if(FocusObject != null)
		{
			if(Input.GetMouseButton(0))
			{
				Collider2D focusCollider = ((Component)FocusObject).GetComponent<Collider2D>();
				FocusObject.TouchMoved(touchPosition, focusCollider.OverlapPoint(touchPosition));
			}else if(Input.GetMouseButtonUp(0))
			{
				FocusObject.TouchEnded(touchPosition);
			}
		}
	}
}

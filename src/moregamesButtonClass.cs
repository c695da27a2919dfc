/*
 * A press-and-release button that opens globalScript.moreGamesMarketURL. Pressing plays its sound,
 * stores the current scale, shrinks it to 80% and tints it grey. Dragging out of bounds restores
 * the stored scale and white tint and clears touchController.FocusObject without opening anything.
 * A release does the same restore and then opens the link.
 */
using UnityEngine;

public class moregamesButtonClass : MonoBehaviour, ITouchable {

	private bool mustFocus = true;

	public bool MustFocus { get { return mustFocus; } set { } } // must get TouchController's focus

    Vector3 baseScale;

    float scale = 0.8f;

    public bool TouchBegan(Vector2 touchPosition)
	{
        this.GetComponent<AudioSource>().Play();
        baseScale = transform.localScale;
        transform.localScale = new Vector3(baseScale.x * scale, baseScale.y * scale, baseScale.z);
        GetComponent<Renderer>().material.color = new Color (0.7f, 0.7f, 0.7f);
        return false;
	}


	public bool TouchMoved(Vector2 touchPosition, bool isInBounds)
	{
        if (!isInBounds)
        {
            transform.localScale = baseScale;
            GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f);
            touchController.FocusObject = null;
        }
        return false;
	}


	public bool TouchEnded(Vector2 touchPosition)
	{
        transform.localScale = baseScale;
        GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f);
        touchController.FocusObject = null;
        Application.OpenURL(globalScript.moreGamesMarketURL);
        return false;
	}
}

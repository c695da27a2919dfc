/*
 * A press-and-release button that hides the hoverScene overlay. TouchBegan plays its sound, saves
 * the current scale, shrinks it to 80% and tints it grey. Dragging out of bounds or releasing
 * restores the saved scale and white tint and clears touchController.FocusObject. Only a release
 * deactivates hoverScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class hoverBackButtonClass : MonoBehaviour, ITouchable {


	public GameObject hoverScene;

	private bool mustFocus = true;

	public bool MustFocus { get { return mustFocus; } set { } } // must get TouchController's focus

    Vector3 baseScale;

    float scale = 0.8f;

    public bool TouchBegan (Vector2 touchPosition)
	{
        this.GetComponent<AudioSource>().Play();
        // The scale is captured at each press rather than once, so the restore uses whatever scale
        // the button had when it was touched.
        baseScale = transform.localScale;
        transform.localScale = new Vector3(baseScale.x * scale, baseScale.y * scale, baseScale.z);
        GetComponent<Renderer>().material.color = new Color (0.7f, 0.7f, 0.7f);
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
        hoverScene.SetActive(false);
        return false;
	}
}

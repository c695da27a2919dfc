/*
 * A button that mutes or unmutes all game audio on release. It follows the shared press pattern:
 * it shrinks to 80% and greys on press, then restores its scale and clears
 * touchController.FocusObject when the touch leaves bounds or lifts.
 */
using UnityEngine;

public class soundButtonClass : MonoBehaviour, ITouchable {

	private bool mustFocus = true;

	public bool MustFocus { get { return mustFocus; } set { } } // must get TouchController's focus

	Vector3 baseScale;

	float scale = 0.8f;

	public bool TouchBegan (Vector2 touchPosition)
	{

        this.GetComponent<AudioSource>().Play();
        baseScale = transform.localScale;
        transform.localScale = new Vector3(baseScale.x*scale, baseScale.y*scale, baseScale.z);

        GetComponent<Renderer>().material.color = new Color (0.7f,0.7f,0.7f);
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
		// AudioListener settings are global, so this affects every audio source. Muting pauses the
		// listener, sets the volume to 0 and draws the button at half alpha. Otherwise the volume
		// returns to 1 at full opacity, replacing the white set just above.
		if (AudioListener.volume > 0) {
			AudioListener.pause = true;
			AudioListener.volume = 0;
			GetComponent<Renderer>().material.color = new Color (1f,1f,1f,0.5f);
		}
		else {
			AudioListener.pause = false;
			AudioListener.volume = 1f;
			GetComponent<Renderer>().material.color = new Color (1f,1f,1f);
		}

        return false;

	}

}

/*
 * A pressable button that wobbles while idle and opens globalScript.demoButtonURL when released.
 * Update animates only while isFocus is false. TouchBegan sets isFocus, which stops the wobble,
 * then shrinks and greys the button. Leaving bounds in TouchMoved, or releasing in TouchEnded,
 * clears isFocus, restores baseScale and white, and clears touchController.FocusObject. baseScale
 * is captured once in Start, so every restore returns to the scale the object had at startup.
 */
using UnityEngine;

public class demoButtonClass : MonoBehaviour, ITouchable {
    
  private bool mustFocus = true;

  public bool MustFocus { get { return mustFocus; } set { } } // must get TouchController's focus

  bool isFocus;

  // update variables

  float baseTime;
  
  Vector3 baseScale;
  /// <summary>
  /// Pressed size factor: a base scale of 1 becomes 0.8 on x and y, while z is kept.
  /// </summary>
  float scale = 0.8f;

  
	void Start () {
        isFocus = false;
  		baseTime = 0;
  		baseScale = transform.localScale;
	}

	void Update () {
  		// The phase advances 0.05 per frame, so the scale swings by up to ±0.05 around baseScale
  		// and the z rotation swings by up to ±10 degrees.
  		if (!isFocus) {
  			baseTime += 0.05f;
  			transform.localScale = new Vector3(baseScale.x + (Mathf.Sin(baseTime)*0.05f), baseScale.y + (Mathf.Sin(baseTime)*0.05f), baseScale.z);
  			transform.localRotation = Quaternion.Euler(	0, 0, (Mathf.Sin(baseTime)*10)	);
  		}
	}

	public bool TouchBegan (Vector2 touchPosition)
	{
        isFocus = true;
        transform.localScale = new Vector3(baseScale.x * scale, baseScale.y * scale, baseScale.z);
        GetComponent<Renderer>().material.color = new Color(0.7f, 0.7f, 0.7f);
        GetComponent<AudioSource>().Play();
        return false;
	}


	public bool TouchMoved (Vector2 touchPosition, bool isInBounds)
	{
        if (!isInBounds)
        {
            isFocus = false;
            transform.localScale = baseScale;
            GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f);
            touchController.FocusObject = null;
        }
        return false;
	} 


	public bool TouchEnded (Vector2 touchPosition)
	{
        isFocus = false;
        transform.localScale = baseScale;
        GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f);
        touchController.FocusObject = null;
        Application.OpenURL(globalScript.demoButtonURL);
        return false;

	}


}

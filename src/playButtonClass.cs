/*
 * A press-and-release button that opens the map scene. A press shrinks it to 80%, tints it grey
 * and plays its sound. Leaving bounds or releasing restores the scale captured at the press and
 * clears touchController.FocusObject.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class playButtonClass : MonoBehaviour, ITouchable {
    
  private bool mustFocus = true;

  public bool MustFocus { get { return mustFocus; } set { } } // must get TouchController's focus

  	Vector3 baseScale;
  	float scale = 0.8f;
  
	public bool TouchBegan (Vector2 touchPosition)
	{
		baseScale = transform.localScale;
        transform.localScale = new Vector3(baseScale.x * scale, baseScale.y * scale, baseScale.z);
        GetComponent<Renderer>().material.color = new Color(0.7f, 0.7f, 0.7f);
        GetComponent<AudioSource>().Play();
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
		// Marks the menu as the origin scene; shopButtonClass skips its full-screen ad when
		// lastScene is "menu".
		globalScript.lastScene = "menu";
        SceneManager.LoadScene("mapScene");
        return false;

	}




}

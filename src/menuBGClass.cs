/*
 * Pans a background sprite sideways by speedX world units per frame and reverses it at the screen
 * edges. Moving right, it turns once its left bound reaches the screen's left edge, snapping so
 * that bound sits on the edge. Moving left, the same happens with the right bound and the right
 * edge.
 */
using UnityEngine;

public class menuBGClass : MonoBehaviour {
  
  	private SpriteRenderer bgRend;
  	float speedX = 0.05f;

	// Use this for initialization
	void Start () {
		bgRend = transform.GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {

		transform.position = new Vector3(transform.position.x + speedX, transform.position.y, transform.position.z);

		Vector3 screenPoint = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 1));


		if (speedX < 0) {
			if(bgRend.bounds.max.x <= screenPoint.x) {
				transform.position = new Vector3(screenPoint.x - bgRend.bounds.extents.x, transform.position.y, transform.position.z);
				speedX = Mathf.Abs(speedX);
			}
		}
		else if (speedX > 0) {
			screenPoint = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 1));
			if (bgRend.bounds.min.x >= screenPoint.x) {
				transform.position = new Vector3(screenPoint.x + bgRend.bounds.extents.x, transform.position.y, transform.position.z);
				speedX = -Mathf.Abs(speedX);
			}
		}
	}
}

/*
 * Bobs the object up and down around its starting position, advancing a sine phase by 0.04 each
 * frame with an amplitude of 0.6 units.
 */
using UnityEngine;

public class logoMenuClass : MonoBehaviour {
  
  	private Vector3 basePosition;
  	private float baseTime;
						
	void Start () {
		baseTime = 0;
  		basePosition = transform.position;
	}

	void Update () {
		baseTime += 0.04f;
  		transform.position = new Vector3( basePosition.x,basePosition.y + (Mathf.Sin(baseTime) * 0.6f), basePosition.z);
	}
}

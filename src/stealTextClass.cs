using UnityEngine;

/// <summary>
/// Keeps the count and its shadow copy showing the items left to steal.
/// </summary>
public class stealTextClass : MonoBehaviour
{

	TextMesh thisMesh;
	TextMesh shadowMesh;

	// Use this for initialization
	void Start ()
	{
		
		thisMesh = GetComponent<TextMesh>();
		shadowMesh = transform.GetChild(0).GetComponent<TextMesh>();
	}
	
	// Update is called once per frame
	void Update ()
{
	// Rebuilt each frame, so it follows itemsToSteal without a callback.
	thisMesh.text = "Steal " + globalScript.itemsToSteal.ToString() + " items!";
		shadowMesh.text = thisMesh.text;
	}
}

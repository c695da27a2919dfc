/*
 * Starts an in-app purchase when the button is released, with the same shrink-and-darken press
 * feedback as the other buttons. Start finds the purchase system on the main camera and chooses a
 * product ID from globalScript by this object's name, so both must be set before any release.
 */
using UnityEngine;

public class coinsIAPButtonClass : MonoBehaviour, ITouchable
{
	bool mustFocus = true;

	public bool MustFocus
	{
		get { return mustFocus;}
		set {;}
	}

	iAPSystem iap;
	string iAPID;

	void Start()
	{
		iap = Camera.main.GetComponent<iAPSystem>();

		// An object name outside these four leaves iAPID null, and that null is what TouchEnded
		// passes to BuyProductID.
		if(transform.name == "200Coins")
		{
			iAPID = globalScript.coins200iAP;

		}else if(transform.name == "500Coins")
		{
			iAPID = globalScript.coins500iAP;
		}else if(transform.name == "1000Coins")
		{
			iAPID = globalScript.coins1000iAP;
		}else if(transform.name == "5000Coins")
		{
			iAPID = globalScript.removeadsiAP;
		}
	}

	Vector3 baseScale;
	float scale = 0.8f;

	public bool TouchBegan(Vector2 touchPosition)
	{
		baseScale = transform.localScale;
		transform.localScale = new Vector3(baseScale.x * scale, baseScale.y*scale, baseScale.z);
		transform.GetComponent<Renderer>().material.color = new Color(0.7f,0.7f,0.7f);
		transform.GetComponent<AudioSource>().Play();

		return false;
	}

	public bool TouchMoved(Vector2 touchPosition, bool isInBounds)
	{
		if(!isInBounds)
		{
			transform.localScale = baseScale;
			transform.GetComponent<Renderer>().material.color = new Color(1,1,1);
			touchController.FocusObject = null;
		}
		return false;
	}

	public bool TouchEnded(Vector2 touchPosition)
	{

		transform.localScale = baseScale;
		transform.GetComponent<Renderer>().material.color = new Color(1,1,1);
		touchController.FocusObject = null;

		iap.BuyProductID(iAPID);
		return false;
	}
}

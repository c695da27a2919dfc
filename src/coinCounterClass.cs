using UnityEngine;

/// <summary>
/// Shows the saved coin balance.
/// </summary>
public class coinCounterClass : MonoBehaviour
{
	TextMesh textMesh;

	// Use this for initialization
	void Start ()
	{
		textMesh = transform.GetComponent<TextMesh>();
		// Called straight away so the first frame shows the count and not the placeholder text.
		Update();
	}

	// Update is called once per frame
	void Update ()
	{
		int coins = PlayerPrefs.GetInt("currentCoins");
		textMesh.text = coins.ToString();


	}
}

/*
 * Animates the stolen items flying to the pawn dealer one by one, then shows a price offer. Start
 * shows one random child among the first four and copies globalScript.stolenItems. Every 0.25 s,
 * Update pops the last sprite and tweens a new object to pawnGuy. Each finished move adds a random
 * 50 to 100 to total.
 */
using UnityEngine;
using System.Collections.Generic;

public class pawnShopClass : MonoBehaviour {

	public GameObject offerBox;
	public GameObject pawnGuy;

	float timer;

	int total;

	List<Sprite> stolenItemsCopy = new List<Sprite> ();

	void Start () {

		total = 0;

		timer = 0;

		transform.GetChild (Random.Range (0, 4)).gameObject.SetActive (true);

		for (int i = 0; i < globalScript.stolenItems.Count; i++) {

			stolenItemsCopy.Add (globalScript.stolenItems [i]);

		}

	}


	void Update () {

		timer += Time.deltaTime;

		if (timer > 0.25f) {
			timer = 0;
			if (stolenItemsCopy.Count > 0) {

				Sprite currentItemSprite = stolenItemsCopy [stolenItemsCopy.Count - 1];

				stolenItemsCopy.RemoveAt (stolenItemsCopy.Count - 1);

				GameObject currentItem = new GameObject ();

				SpriteRenderer r = currentItem.AddComponent<SpriteRenderer> ();
				r.sprite = currentItemSprite;

				r.sortingOrder = 10;

				currentItem.transform.position = transform.position;

				currentItem.transform.localScale = new Vector2 (0.01f, 0.01f);

				// This count is taken after the removal, so only the last item sees 0. Items start
				// 0.25 s apart and each move takes 1 s, so the last item's move ends last and the
				// offer shows the full total. The total is also stored as the name of offerBox
				// child 1, for a button that parses its own name.
				int left = stolenItemsCopy.Count;

				LeanTween.move (currentItem, pawnGuy.transform.position, 1f)
						.setOnComplete (() => {
					total += Random.Range (50, 101);

					if (left <= 0) {
						offerBox.SetActive (true);
						offerBox.transform.GetChild (3).GetComponent<TextMesh>().text = "Do you want to sell "+globalScript.stolenItems.Count.ToString() + "\nof these for " + total.ToString() + "$?";
						offerBox.transform.GetChild (3).GetChild (0).GetComponent<TextMesh>().text = offerBox.transform.GetChild (3).GetComponent<TextMesh> ().text;

						offerBox.transform.GetChild (1).name = total.ToString ();
					}

				});

				LeanTween.scale (currentItem, new Vector2 (1f, 1f), 0.5f);
				LeanTween.alpha (currentItem, 0f, 0.25f).setDelay (1f);
			}
		}
		

	}

}

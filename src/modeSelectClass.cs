/*
 * Each time the panel is enabled, it finds the children named customerButton and cashierButton,
 * sets both lock flags to false, and hides child 0 and child 1 of each button. Because
 * modeButtonClass treats an active child 0 as locked, both modes then behave as unlocked.
 */
using UnityEngine;

public class modeSelectClass : MonoBehaviour {

  	public bool isCustomerLocked;
  	public bool isCashierLocked;

	void OnEnable () {
	    Transform customerButton = transform.Find("customerButton");
	    Transform cashierButton = transform.Find("cashierButton");

	    if (PlayerPrefs.GetInt ("isAllUnlocked") == 1) {
	    	isCashierLocked = false;
  			isCustomerLocked = false;
	    }

	    isCashierLocked = false;
	    isCustomerLocked = false;

        Transform lockObject = cashierButton.GetChild (0);
		lockObject.gameObject.SetActive (false);
		Transform lockBackground = cashierButton.GetChild (1);
		lockBackground.gameObject.SetActive (false);

		lockObject = customerButton.GetChild (0);
		lockObject.gameObject.SetActive (false);
		lockBackground = customerButton.GetChild (1);
		lockBackground.gameObject.SetActive (false);
	}

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

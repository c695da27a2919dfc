/*
 * On Awake, activates only the child whose name matches globalScript.laneChosen and points
 * globalScript.currentCategory at that lane's item list. Awake runs before Start, so touch
 * handlers that index currentCategory later see the chosen lane's entries.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class loadCorrectLaneClass : MonoBehaviour
{
	void Awake()
	{
		for(int i = 0; i < transform.childCount; i++)
		{
			GameObject child = transform.GetChild(i).gameObject;

			if(child.name == globalScript.laneChosen)
			{
				child.SetActive(true);
			}else
			{
				child.SetActive(false);
			}
		}

		// A lane name that is not listed leaves currentCategory as it was. The print below indexes
		// entry 0, so an empty list throws there.
		if(globalScript.laneChosen == "drugstoreButton")
		{
			globalScript.currentCategory = globalScript.drugstoreItems;
		}else if(globalScript.laneChosen == "minimartButton")
		{
			globalScript.currentCategory = globalScript.minimartItems;
		}else if(globalScript.laneChosen == "candyButton")
		{
			globalScript.currentCategory = globalScript.candyItems;
		}else if(globalScript.laneChosen == "electronicsButton")
		{
			globalScript.currentCategory = globalScript.electronicItems;
		}else if(globalScript.laneChosen == "fashionButton")
		{
			globalScript.currentCategory = globalScript.fashionItems;
		}else if(globalScript.laneChosen == "toyButton")
		{
			globalScript.currentCategory = globalScript.toyItems;
		}else if(globalScript.laneChosen == "makeupButton")
		{
			globalScript.currentCategory = globalScript.makeupItems;
		}

		print(globalScript.currentCategory[0]);
	}
}

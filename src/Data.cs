/*
 * Builds the level when the scene starts. It fills the upper part of the prefab table with repeats
 * of its first hundred entries. It reads the saved level index for the current mode from
 * PlayerPrefs, then instantiates that prefab and adds its direct children to the shared tile list.
 */
using UnityEngine;
using System.Collections;

public class Data : MonoBehaviour {

	public GameObject[] levelValue;

	void Start () {
		AppController.allTiles = new ArrayList ();
		// copy remaining data
		int p = 0;
		// levelValue must hold at least 2500 entries. Slot k copies slot k-100, so slot 250
		// repeats 150, which already repeats 50.
		for (int k = 100; k < 2500; k++) {
						levelValue [k] = levelValue [p];
			p++;
				}

		// The Freemode scene and every other scene keep separate saved indexes, and each key
		// starts at 0 when it is absent.
		if (Application.loadedLevelName == "Freemode")
		{
			if (!PlayerPrefs.HasKey ("easyUnBlockMe"))
			{
				PlayerPrefs.SetInt ("easyUnBlockMe", 0);
				PlayerPrefs.Save ();
				AppController.levelPlaying = 0;
			}
			else
			{
				AppController.levelPlaying = PlayerPrefs.GetInt ("easyUnBlockMe");
			}		
		}
		else
		{
			if (!PlayerPrefs.HasKey ("difficultUnBlockMe"))
			{
				PlayerPrefs.SetInt ("difficultUnBlockMe", 0);
				PlayerPrefs.Save ();
				AppController.levelPlaying = 0;
			}
			else
			{
				AppController.levelPlaying = PlayerPrefs.GetInt ("difficultUnBlockMe");
			}	
		}
		
		
		if (levelValue.Length > 0 && levelValue [AppController.levelPlaying] != null)
		{
			GameObject obj = Instantiate(levelValue[AppController.levelPlaying]) as GameObject;
			for (int i = 0; i < obj.transform.childCount; i++)
				AppController.allTiles.Add (obj.transform.GetChild (i).gameObject);
			
			obj.transform.localPosition = transform.localPosition;
		}
	}
	

	void Update () {
	
	}
}

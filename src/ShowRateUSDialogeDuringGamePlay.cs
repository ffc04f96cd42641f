using UnityEngine;

public class ShowRateUSDialogeDuringGamePlay : MonoBehaviour {

	public GameObject rateUsDialoge;

	// Use this for initialization
	void Start () {

		// Counts scene starts. At 10000000 it shows the prompt if unrated, then restarts from 0.
		AppController.rateUsCounter ++;
		if (AppController.rateUsCounter >= 10000000)
		{
			if (PlayerPrefs.GetInt ("Rated") == 0)
			{
				Invoke ("Fun", 0.3f);
			}

			AppController.rateUsCounter = 0;
		}
	}

	void Fun()
	{
		rateUsDialoge.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;

public class RateUs : MonoBehaviour {

	public string GameId = string.Empty;
	public GameObject dialog;
	
	public bool isRateUsDialog;		// if true, will be controlling rate us dialog

	// Use this for initialization
	void Start () {
		// Creates Rated as 0 on first run, so the back key offers the dialog.
		if (!PlayerPrefs.HasKey ("Rated"))
		{
			PlayerPrefs.SetInt ("Rated", 0);
			PlayerPrefs.Save ();
		}
	}

	void Update()
	{
		// clicked on maybe later and rate button

		if(AppController.isDialogue == false && Utility.isClicked_2D (GetComponent <Collider2D> ()))
		{

			// The rate-dialog button always opens the store.
			if (isRateUsDialog)
			{
				
				// Rated is stored before the store opens.
				PlayerPrefs.SetInt ("Rated", 1);
				PlayerPrefs.Save ();
				Application.OpenURL("market://details?id=" + GameId);
				EscapeScript.isRatus = false;
				dialog.SetActive (false);
			}
			else if (!isRateUsDialog && !EscapeScript.isRatus)
			{
				Utility.SoundPollInitCall ();
				PlayerPrefs.SetInt ("Rated", 1);
				PlayerPrefs.Save ();
				Application.OpenURL("market://details?id=" + GameId);

				dialog.SetActive (false);
			}
		}
	}
}

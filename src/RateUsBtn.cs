/*
 * Rate button. Start creates the Rated key as 0 if it is absent. A click outside the exit dialog
 * sets Rated to 1, which stops EscapeScript offering the rate dialog, then opens the store page
 * for GameId and hides dialog.
 */
using UnityEngine;

public class RateUsBtn : MonoBehaviour {

	public string GameId = string.Empty;
	public GameObject dialog;
	
	public bool isRateUsDialog;		// if true, will be controlling rate us dialog

	// Use this for initialization
	void Start () {
		if (!PlayerPrefs.HasKey ("Rated"))
		{
			PlayerPrefs.SetInt ("Rated", 0);
			PlayerPrefs.Save ();
		}
	}

	void Update()
	{

		if(Utility.isClicked_2D (GetComponent <Collider2D> ()))
		{
			Clicked ();
		}
	}

	public void Clicked()
	{
		if(AppController.isExitDialoge == false)
		{
				PlayerPrefs.SetInt ("Rated", 1);
				PlayerPrefs.Save ();
				Application.OpenURL("market://details?id=" + GameId);
			
			dialog.SetActive (false);
		}
	}
}

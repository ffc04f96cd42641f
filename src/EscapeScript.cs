/*
 * Handles the Back key while no dialog is up. In the main menu it toggles the rate-us dialog until
 * Rated is set, then quits; elsewhere it loads GoToLevel. Awake fixes the camera at 9:16 and keeps
 * the screen awake.
 */
using UnityEngine;

public class EscapeScript : MonoBehaviour
{
		public bool isMainMenu;
		public GameObject rateUsDialog; 	//rate us dialogue
		public GameObject quitdialog;
		public static bool isRatus = false;
	
		public int GoToLevel = 1;
		public bool BackAllowd = true;

		void Awake ()
		{
				Camera.main.aspect = 9f/16f;
				Screen.sleepTimeout = SleepTimeout.NeverSleep;
		}


		void Update ()
		{
				if (AppController.isDialogue == false && Input.GetKeyUp (KeyCode.Escape) && BackAllowd) {
						if (isMainMenu) {
								Debug.Log ("CurrentLevel");
										
								// Flips on every main-menu Back press; RateUs checks this flag
								// before its non-dialog button acts.
								isRatus = !isRatus;
								if (PlayerPrefs.GetInt ("Rated") == 0) {
										
										if (!rateUsDialog.activeSelf) {
												
												rateUsDialog.SetActive (true);
										}
										else {
												
												rateUsDialog.SetActive (false);
										}
								}
								else {
										Application.Quit ();
								}
						}
						else {
								Application.LoadLevel (GoToLevel);
						}
				}
		}
}

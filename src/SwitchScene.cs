/*
 * Scene-change button that ignores clicks while the exit dialog is open. A click plays its sound
 * if music is on and sets chartBoostMainMenu when isMainMenu is set. It clears the game-over and
 * pause flags and resets the time scale, then ClickEffect loads level after 0.1 seconds.
 */
using UnityEngine;
using ChartboostSDK;

public class SwitchScene : MonoBehaviour
{
		public int level;
		public bool isMainMenu;

		void Start ()
		{
			
		}

		void Update ()
		{
				if (Utility.isClicked_2D (GetComponent<Collider2D> ()) && !AppController.isExitDialoge) {
						if (GetComponent<AudioSource> () && AppController.isMusic)
								GetComponent<AudioSource> ().Play ();
		
						if (isMainMenu)
						{
								AppController.chartBoostMainMenu = true;
						}
						if (GetComponent<AudioSource> () && AppController.isMusic)
								GetComponent<AudioSource> ().Play ();

						AppController.isGameOver = false;
						Time.timeScale = 1;

						AppController.isGamePause = false;
						// Shrinks by 0.1 here and grows by the same 0.1 in ClickEffect, so the
						// button ends at its starting scale.
						transform.localScale = new Vector3 (transform.localScale.x - 0.1f, transform.localScale.y - 0.1f, transform.localScale.z);
						Invoke ("ClickEffect", 0.1f);
				}
		}

		void ClickEffect ()
		{
				transform.localScale = new Vector3 (transform.localScale.x + 0.1f, transform.localScale.y + 0.1f, transform.localScale.z);
				Application.LoadLevel (level);
		}
}

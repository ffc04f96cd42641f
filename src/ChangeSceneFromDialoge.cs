/*
 * Turns a click on this 2D collider into a scene change. It plays a sound if music is on, clears
 * the game-over, processing and pause flags, and resets the time scale. It then shrinks the
 * object, and after 0.1 seconds restores it and loads level.
 */
using UnityEngine;

public class ChangeSceneFromDialoge : MonoBehaviour
{
		public int level;
		public bool isMainMenu;

		void Start ()
		{
				
		}

		void Update ()
		{
				if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
						if (AppController.isMusic)
							GetComponent<AudioSource> ().Play ();

						AppController.isGameOver = false;
						AppController.isProcessing = false;
						Time.timeScale = 1;

						AppController.isGamePause = false;
						transform.localScale = new Vector3 (transform.localScale.x - 0.2f, transform.localScale.y - 0.2f, transform.localScale.z);
						Invoke ("ClickEffect", 0.1f);
				}
		}

		void ClickEffect ()
		{
				transform.localScale = new Vector3 (transform.localScale.x + 0.2f, transform.localScale.y + 0.2f, transform.localScale.z);
				Application.LoadLevel (level);
		}
}

/*
 * Pause button that acts only while the game is not paused and no exit dialog is open. A click
 * shrinks it; 0.2 seconds later it regrows, plays its sound if music is on, sets the pause flag
 * and has the camera's cameraGameOverCheck show pauseDialoge.
 */
using UnityEngine;

public class PauseGame : MonoBehaviour
{
		public GameObject pauseDialoge;
		void Start ()
		{

		}

		void Update ()
		{
				if (Utility.isClicked_2D (GetComponent <Collider2D> ()) && !AppController.isGamePause && !AppController.isExitDialoge)
				{
						transform.localScale = new Vector3 (transform.localScale.x - 0.2f, transform.localScale.y - 0.2f, transform.localScale.z);
						Invoke ("ClickEffect", 0.2f);
				}
		}

		void ClickEffect ()
		{
				if (GetComponent<AudioSource> () && AppController.isMusic)
						GetComponent<AudioSource> ().Play ();

				transform.localScale = new Vector3 (transform.localScale.x + 0.2f, transform.localScale.y + 0.2f, transform.localScale.z);

				AppController.isGamePause = true;
				Camera.main.GetComponent<cameraGameOverCheck> ().SetDbBg (pauseDialoge);
		}
}

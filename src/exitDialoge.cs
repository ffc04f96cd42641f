/*
 * Close button for a dialog. A click clears the exit-dialog and pause flags, resets the time scale
 * and sends SetDbBgOff to the camera. It then hides the parent, or the grandparent when hasParent
 * is set.
 */
using UnityEngine;

public class exitDialoge : MonoBehaviour
{

		public bool hasParent;

		void Start ()
		{
	
		}

		void Update ()
		{
				if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
						AppController.isExitDialoge = false;
						AppController.isGamePause = false;
						Time.timeScale = 1;
						Camera.main.SendMessage ("SetDbBgOff");
						if (hasParent)
						{
								transform.parent.transform.parent.gameObject.SetActive (false);
						}
						else
								transform.parent.gameObject.SetActive (false);
				}
		}
}

/*
 * Quits the application when this 2D collider is clicked.
 */
using UnityEngine;

public class exitScreen : MonoBehaviour
{

		void Start ()
		{
	
		}

		void Update ()
		{
				if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
						Application.Quit ();
				}
		}
}

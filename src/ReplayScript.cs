/*
 * On click, shows the warning object and hides this object's parent.
 */
using UnityEngine;

public class ReplayScript : MonoBehaviour
{

		public GameObject warning;

		void Start ()
		{
	
		}

		void Update ()
		{
				if (Utility.isClicked_2D (GetComponent <Collider2D> ()))
				{
						warning.SetActive (true);
						transform.parent.gameObject.SetActive (false);
				}
		}
}

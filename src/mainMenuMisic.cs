/*
 * Music toggle. Start saves the sprite the object loads with as the on image, then plays or stops
 * the audio according to AppController.isMusic. Each click outside the exit dialog flips isMusic
 * and switches the audio and the sprite to match.
 */
using UnityEngine;

public class mainMenuMisic : MonoBehaviour
{

		private Sprite onMusic;
		public Sprite offMusic;

		void Start ()
		{
				onMusic = GetComponent<SpriteRenderer> ().sprite;
				if (AppController.isMusic)
						GetComponent<AudioSource> ().Play ();
				else {
						GetComponent<AudioSource> ().Stop ();
						GetComponent<SpriteRenderer> ().sprite = offMusic;
				}
		}

		// Update is called once per frame
		void Update ()
		{
				if (Utility.isClicked_2D (GetComponent<Collider2D> ()) && !AppController.isExitDialoge) {
						if (AppController.isMusic) {
								AppController.isMusic = false;
								GetComponent<SpriteRenderer> ().sprite = offMusic;
								GetComponent<AudioSource> ().Stop ();
						}
						else {
								AppController.isMusic = true;
								GetComponent<AudioSource> ().Play ();
								GetComponent<SpriteRenderer> ().sprite = onMusic;
						}
				}
		}
}

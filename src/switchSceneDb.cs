/*
 * On click, plays its sound if music is on, clears the exit-dialog, game-over and pause flags,
 * resets the time scale and loads level at once.
 */
using UnityEngine;

public class switchSceneDb : MonoBehaviour {

	public int level;
	
	void Start () {
	}

	void Update () {
		
		if (Utility.isClicked_2D (GetComponent <Collider2D> ()))
		{
			
			
			if(GetComponent<AudioSource>() && AppController.isMusic)
				GetComponent<AudioSource>().Play();
			
			AppController.isExitDialoge = false;
			
			Time.timeScale = 1;
			AppController.isGameOver = false;
			AppController.isGamePause = false;
			Application.LoadLevel(level);
		}
	}
}

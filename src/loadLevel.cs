/*
 * Previous or next level button: a click changes AppController.levelPlaying by one, saves it as
 * the level to open in the current mode and reloads the scene.
 */
using UnityEngine;

public class loadLevel : MonoBehaviour
{
	
	public bool isLeft;
	// Use this for initialization
	void Start ()
	{
		// Each scene load clears the dialog, game-over and pause flags that gate input here and in
		// the blocks.
		AppController.isExitDialoge=false;
		AppController.isGameOver=false;
		AppController.isGamePause=false;
		
			// The previous button is hidden on level 0 or below.
			if(isLeft &&AppController.levelPlaying<=0)
			{
				gameObject.SetActive(false);
			}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Utility.isClicked_2D (GetComponent<Collider2D>())&&
		   !AppController.isExitDialoge&&!AppController.isGameOver&&!AppController.isGamePause)
		{
			if(GetComponent<AudioSource>() && AppController.isMusic)
			{
				GetComponent<AudioSource>().Play();
			}
			if(isLeft)
			{
				AppController.levelPlaying--;
				if(Application.loadedLevelName=="Freemode")
				{
					PlayerPrefs.SetInt("easyUnBlockMe",AppController.levelPlaying);
					PlayerPrefs.Save();
				}
				else
				{
					PlayerPrefs.SetInt("difficultUnBlockMe",AppController.levelPlaying);
					PlayerPrefs.Save();
				}
			}
			else
			{
				AppController.levelPlaying++;
				// At 2500 the level index wraps back to 0, as after a solve.
				if(AppController.levelPlaying>=2500)
				{
					AppController.levelPlaying=0;
				}
				// The key depends on the scene: easyUnBlockMe in Freemode, difficultUnBlockMe
				// elsewhere, the same keys LoadNextPuzzle writes.
				if(Application.loadedLevelName=="Freemode")
				{
					PlayerPrefs.SetInt("easyUnBlockMe",AppController.levelPlaying);
					PlayerPrefs.Save();
				}
				else
				{
					PlayerPrefs.SetInt("difficultUnBlockMe",AppController.levelPlaying);
					PlayerPrefs.Save();
				}
			}

			// Reloading the current scene restarts it with the new level index.
			Application.LoadLevel(Application.loadedLevel);
		}
	}
}

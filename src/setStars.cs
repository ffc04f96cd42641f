/*
 * Shows or hides this star 0.2 seconds after it is enabled, by comparing a move count with moves
 * plus starCounter.
 */
using UnityEngine;
using UnityEngine.UI;

public class setStars : MonoBehaviour {

	public int starCounter;
	public bool isDbStar;		// setting true for movesConducted star check

	void Start () {
	
	}

	void OnEnable()
	{
		Invoke ("Fun", 0.2f);
	}

	void Fun()
	{
		if (!isDbStar)
		{
			if (PlayerPrefs.HasKey ("hardMovesLevel" + AppController.levelPlaying))
			{
				int temp = PlayerPrefs.GetInt ("hardMovesLevel" + AppController.levelPlaying);
				if (temp > 0)
				{
					// Shows the star when the saved count is at most moves + starCounter. For
					// example, a saved count of 12 with moves at 10 shows it when starCounter is 2
					// and hides it when starCounter is 1.
					if (temp <= AppController.moves + starCounter)
					{
						gameObject.SetActive (true);
					}
					else
					{
						gameObject.SetActive (false);
					}
				}
				else
				{
					gameObject.SetActive (false);
				}
			}
			else
			{
				gameObject.SetActive (false);
			}
		}
		else
		{
			// Applies the same test to movesConducted in place of the saved count.
			if (AppController.movesConducted <= AppController.moves + starCounter)
			{
				gameObject.SetActive (true);
			}
			else
			{
				gameObject.SetActive (false);
			}
		}
	}

	void Update () {
	
	}
}

using UnityEngine;

public class UiTextManagement : MonoBehaviour
{
	int previousRecords;
	// Use this for initialization
	void Start ()
	{
		// Record is read once at scene start, so a new best shows only after a reload.
		if(PlayerPrefs.HasKey("hardMovesLevel"+AppController.levelPlaying))
		{
			previousRecords=PlayerPrefs.GetInt("hardMovesLevel"+AppController.levelPlaying);
		}
		else
		{
			previousRecords=0;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// One script serves several labels, chosen by the GameObject's name; renaming an object
		// blanks its text.
		if(gameObject.name=="MovesText")
		{
			GetComponent<UnityEngine.UI.Text>().text=AppController.movesConducted.ToString();
		}
		else if(gameObject.name=="recordText")
		{
			if(previousRecords>0)
			{
				GetComponent<UnityEngine.UI.Text>().text= "Record: "+previousRecords+"/"+AppController.moves;
			}
			else
				GetComponent<UnityEngine.UI.Text>().text= "Record:-- /"+AppController.moves;
		}
		else if(gameObject.name=="CurrentMoves")
		{
			GetComponent<UnityEngine.UI.Text>().text = AppController.movesConducted.ToString();
		}
		else if(gameObject.name=="PreviousMoves")
		{
			// Shown once LoadNextPuzzle has moved levelPlaying on, so the record is the finished
			// level's. With no stored record the current count is shown instead.
			if(PlayerPrefs.HasKey("hardMovesLevel"+(AppController.levelPlaying-1)))
			{
				previousRecords=PlayerPrefs.GetInt("hardMovesLevel"+(AppController.levelPlaying-1));
				GetComponent<UnityEngine.UI.Text>().text =previousRecords.ToString();
			}
			else
			{
				GetComponent<UnityEngine.UI.Text>().text = AppController.movesConducted.ToString ();
			}
		}
		else if(gameObject.name =="PerfectMoves")
		{
			GetComponent<UnityEngine.UI.Text>().text = AppController.moves.ToString ();
		}
	}
}

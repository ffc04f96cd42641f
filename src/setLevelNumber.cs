using UnityEngine;

public class setLevelNumber : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Levels are stored from 0 but shown from 1.
		GetComponent<UnityEngine.UI.Text>().text= ""+(AppController.levelPlaying+1);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}

using UnityEngine;

public class movesData : MonoBehaviour
{

	public int[] levelMoves;
	// Use this for initialization
	void Start ()
	{
		int temp=0;
		// Levels 100 to 2499 reuse the first 100 entries in order, so levelMoves must hold at
		// least 2500 elements.
		for(int i=100;i<2500;i++)
		{
			levelMoves[i]=levelMoves[temp];
			temp++;
		}
		if(levelMoves.Length>0)
		{
			AppController.moves=levelMoves[AppController.levelPlaying];
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}

using UnityEngine;

public class cameraGameOverCheck : MonoBehaviour
{
	public GameObject puzzleSolved;
	GameObject db2;
	public GameObject dbBg;
	// Use this for initialization
	void Start ()
	{	
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	public void SetDbBgOff()
	{
		dbBg.SetActive(false);
	}
	public void SetDbBg(GameObject temp)
	{
		dbBg.SetActive(true);
		db2=temp;
		solvedPuzzle();
	}
	/// <summary>
	/// Without an argument, the panel shown is puzzleSolved.
	/// </summary>
	public void SetDbBg()
	{
		dbBg.SetActive(true);
		db2=puzzleSolved;
		solvedPuzzle();
	}
	public void solvedPuzzle()
	{
		db2.SetActive(true);
	}
}

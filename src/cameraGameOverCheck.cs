/*
 * Shows the dialog backdrop and a dialog on it, or hides the backdrop.
 */
using UnityEngine;

public class cameraGameOverCheck : MonoBehaviour
{
	public GameObject puzzleSolved;
	GameObject dialog;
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
		dialog=temp;
		solvedPuzzle();
	}
	public void SetDbBg()
	{
		dbBg.SetActive(true);
		dialog=puzzleSolved;
		solvedPuzzle();
	}
	/// <summary>
	/// Shows whatever dialog was stored last, so a SetDbBg overload must run first.
	/// </summary>
	public void solvedPuzzle()
	{
		dialog.SetActive(true);
	}
}

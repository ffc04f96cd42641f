using UnityEngine;

public class refreshLevel : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Restart ignores the pause and dialog flags.
		if(Utility.isClicked_2D (GetComponent<Collider2D>()))
		{
			Application.LoadLevel(Application.loadedLevel);
		}
	}
}

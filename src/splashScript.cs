using UnityEngine;

public class splashScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// After 5 seconds, loads the scene at build index 1.
		Invoke ("Fun", 5f);
	}

	void Fun()
	{
		Application.LoadLevel (1);
	}

	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;

public class multiRez : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	void Start()
	{
		// Forces 9:16 whatever the device screen. The screen never sleeps.
		Camera.main.aspect = 9f/16f;
	}

	// Update is called once per frame
	void Update () {
	
	}
}

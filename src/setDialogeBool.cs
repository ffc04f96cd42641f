using UnityEngine;

public class setDialogeBool : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnEnable()
	{
		// The flag mirrors this object's active state; other buttons check it to ignore taps.
		AppController.isExitDialoge = true;
	}

	void OnDisable()
	{
		AppController.isExitDialoge = false;
	}

	// Update is called once per frame
	void Update () {
	
	}
}

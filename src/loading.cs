using UnityEngine;

public class loading : MonoBehaviour {
	

	// Use this for initialization
	void Start () {
		// The splash screen stays up for 3.5 seconds before scene index 1 loads.
		Invoke("SetLoadlevel", 3.5f);
	}
	void SetLoadlevel(){
		Application.LoadLevel (1);
	}
}

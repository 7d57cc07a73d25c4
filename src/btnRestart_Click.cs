using UnityEngine;

public class btnRestart_Click : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown() {
		// Reloads the current scene from the start.
		Application.LoadLevel(Application.loadedLevel);
	}
}

/*
 * Opens a store page or a social page when this object is clicked, choosing the page from the
 * object's name and, for the rate button, from the runtime platform.
 */
using UnityEngine;

public class Like_Rate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		if (name == "btnRate") 
		{
			// On platforms other than Android and iPhone the rate button does nothing.
			if (Application.platform == RuntimePlatform.Android)
			{
				Application.OpenURL("https://play.google.com/store/apps/com.example.TrainGames");
			}
			if (Application.platform == RuntimePlatform.IPhonePlayer)
			{
				Application.OpenURL("https://itunes.apple.com/us/app/train-game/idYOUR_APP_ID?ls=1&mt=8");
			}
		}

		if (name == "btnLike") 
		{
		    Application.OpenURL("https://www.facebook.com/examplestudio");
		}
	}
}

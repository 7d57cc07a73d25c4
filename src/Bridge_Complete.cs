using UnityEngine;
using System.Collections;

/// <summary>
/// Put at the far end of the bridge; when TRAIN_1 reaches it, the train is reset and the Barrier
/// scene loads.
/// </summary>
public class Bridge_Complete : MonoBehaviour {
	GameObject TRAIN_1, TRAIN_2, TRAIN_3, TRAIN_4;
	// Use this for initialization
	void Start () {
		TRAIN_1 = GameObject.Find("TRAIN_1");
		TRAIN_2 = GameObject.Find("TRAIN_2");
		TRAIN_3 = GameObject.Find("TRAIN_3");
		TRAIN_4 = GameObject.Find("TRAIN_4");
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	/// <summary>
	/// Only the engine's name triggers this; carriages pass through it.
	/// </summary>
	void OnTriggerEnter2D (Collider2D other) {
		//Neu va cham voi Train_1 dell
		if (other.name == "TRAIN_1")
		{
			//Destroy doan
			Destroy(TRAIN_1.GetComponent<Cross_The_Bridge>());
			// Cross_The_Bridge is removed before the wait so no ramp animation plays during the
			// reset.
			StartCoroutine(LoadLevel());
		}
	}
	
	IEnumerator LoadLevel()
	{
		yield return new WaitForSeconds(0.3f);
		//gameobject tag tr
		GameObject TRAIN = GameObject.FindGameObjectWithTag("TRAIN");
		// Keeps the tagged train alive through the scene load; its positions are reset in
		// Reset_Position_Train.
		DontDestroyOnLoad(TRAIN);
		
		//tuc la cho con tau chay nhu doan truoc
		Reset_Position_Train();
		//Chinh lai sac thai 1.5 lan. Full Screen
		GameObject Green_Screen = GameObject.Find("Green_Screen");
		// Scales Green_Screen by 1.5 to cover the screen during the scene change.
		Green_Screen.transform.localScale = new Vector3(1.5f,1.5f,0);
		//Nhay sang Scene Barrier
		Application.LoadLevel("Barrier");
	}
	
	/// <summary>
	/// Undoes the crossing setup from Complete: turns smoke off, turns Animator and moveTrain back
	/// on, sets speed 5, and lines the carriages up about 3 units apart behind the engine.
	/// </summary>
	void Reset_Position_Train()
	{
		TRAIN_1.transform.GetChild(0).gameObject.SetActive(false);
		TRAIN_1.GetComponent<Animator>().enabled = true;
		TRAIN_1.GetComponent<moveTrain>().enabled = true;
		TRAIN_1.GetComponent<SimpleAI2D>().Speed = 5;
		TRAIN_1.transform.localPosition = new Vector3(-6.38f,-1.52f,-1);
		TRAIN_2.transform.localPosition = new Vector3(-9.67f,-1.73f,-1);
		TRAIN_3.transform.localPosition = new Vector3(-12.73f,-1.73f,-1);
		TRAIN_4.transform.localPosition = new Vector3(-15.76f,-1.73f,-1);
		
		
		
	}
}

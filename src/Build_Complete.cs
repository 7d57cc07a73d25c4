using UnityEngine;

/// <summary>
/// When TR1 reaches this trigger, the train and control panel are kept and the Run scene loads.
/// </summary>
public class Build_Complete : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void OnTriggerEnter2D (Collider2D other) {
		//neu trigger dao vao TR1 thi:
		if (other.name == "TR1")
		{
			//set gia tri cho tag TRAIN
			GameObject TR = GameObject.FindGameObjectWithTag("TRAIN");
			//Set de tau k bi Destroy
			DontDestroyOnLoad(TR);
			//Tuong tu nhu tren;
			GameObject control_panel = GameObject.Find("control_panel");
			//Dont k destroy
			DontDestroyOnLoad(control_panel);
			//Set pos nhu nhau
			Set_Pos_ControlPanel();
			//Nhay sang level Run
			Application.LoadLevel("Run");
		}
	}
	
	void Set_Pos_ControlPanel()
	{
		GameObject control_panel = GameObject.Find("control_panel");
		// Puts the panel at y -4.43, the same spot Mission_Complete moves it to, at z -1.
		control_panel.transform.localPosition = new Vector3(0,-4.43f,-1);
	}
}

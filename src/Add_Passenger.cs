/*
 * When TRAIN_1 enters this trigger, the train tagged TRAIN, control_panel and hooter are kept
 * across scene loads, the control panel and cars TRAIN_1 to TRAIN_4 move to fixed local positions,
 * Green_Screen is enlarged and the Build scene loads. Start first sets TRAIN_1's SimpleAI2D Player
 * to Target_4's transform. Placement runs before LoadLevel, so objects kept by DontDestroyOnLoad
 * carry these positions into Build.
 */
using UnityEngine;

public class Add_Passenger : MonoBehaviour {

	SimpleAI2D _TRAIN_1;
	// Use this for initialization
	void Start () {
	_TRAIN_1= GameObject.Find("TRAIN_1").GetComponent<SimpleAI2D>();
	GameObject Target_4 = GameObject.Find("Target_4");
	_TRAIN_1.Player=Target_4.transform;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D (Collider2D other) 
	{
		// Only a collider whose object is named TRAIN_1 starts the transfer; any other contact is
		// ignored.
		if(other.name=="TRAIN_1")
		{
			GameObject _TRAIN = GameObject.FindGameObjectWithTag("TRAIN");
			DontDestroyOnLoad(_TRAIN);//_TRAIN sẽ yên vị mọi chuyển màn

			GameObject _control_panel = GameObject.Find("control_panel");
			DontDestroyOnLoad(_control_panel);//_control_panel sẽ yên vị mọi chuyển màn

			Set_Pos_ControlPanel();

			GameObject _hooter = GameObject.Find("hooter");
		    DontDestroyOnLoad(_hooter);//_hooter sẽ yên vị mọi chuyển màn
			
			Set_POS();

			GameObject _Green_Screen=GameObject.Find("Green_Screen");
			_Green_Screen.transform.localScale =  new Vector3(1.5f,1.5f,0f);

			Application.LoadLevel("Build");
		}
	}

	void Set_Pos_ControlPanel()
	{
		GameObject control_panel=GameObject.Find("control_panel");
		control_panel.transform.localPosition =  new Vector3(0f,-6.88f,-1f);

	}

	void Set_POS()
	{	
		

			GameObject TRAIN_1=GameObject.Find("TRAIN_1");
			TRAIN_1.transform.localPosition =  new Vector3(3.98f,-1.5f,-1f);

			GameObject TRAIN_2=GameObject.Find("TRAIN_2");
			TRAIN_2.transform.localPosition =  new Vector3(0.6900003f,-1.71f,-1f);

			GameObject TRAIN_3=GameObject.Find("TRAIN_3");
			TRAIN_3.transform.localPosition =  new Vector3(-2.37f,-1.71f,-1f);

			GameObject TRAIN_4=GameObject.Find("TRAIN_4");
			TRAIN_4.transform.localPosition =  new Vector3(-5.4f,-1.71f,-1f);

	}
}

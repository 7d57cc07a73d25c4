/*
 * When the collider named "TRAIN_1" enters this trigger, it keeps the TRAIN-tagged object alive
 * across scene loads, enlarges Green_Screen, puts the four cars back at fixed local positions,
 * sets TRAIN_1's SimpleAI2D speed to 5 and loads the next scene. That scene is "Passenger" if any
 * of checkTransplant's b_train2_2, b_train3_2 or b_train4_2 flags is set, otherwise "Build", in
 * which case control_panel and hooter are also kept and the panel is moved down.
 */
using UnityEngine;

public class Barrier_Complete : MonoBehaviour {

    GameObject TRAIN_1;
    GameObject TRAIN_2;
    GameObject TRAIN_3;
    GameObject TRAIN_4;

    SimpleAI2D _TRAIN_1;
    
	// Use this for initialization
	void Start () {
        // The cars are children of the object named "TRAIN", so the positions set in
        // Reset_Position_Train are relative to it.
        TRAIN_1 = GameObject.Find("TRAIN").transform.FindChild("TRAIN_1").gameObject;
        TRAIN_2 = GameObject.Find("TRAIN").transform.FindChild("TRAIN_2").gameObject;
        TRAIN_3 = GameObject.Find("TRAIN").transform.FindChild("TRAIN_3").gameObject;
        TRAIN_4 = GameObject.Find("TRAIN").transform.FindChild("TRAIN_4").gameObject;
        _TRAIN_1 = GameObject.Find("TRAIN_1").GetComponent<SimpleAI2D>();
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D( Collider2D other ) {
        if (other.name == "TRAIN_1") {

            //les gameobject du train apres passage sur barie deviennent global.
            GameObject train = GameObject.FindGameObjectWithTag("TRAIN");
            DontDestroyOnLoad(train);

            GameObject Green_Screen = GameObject.Find("Green_Screen");
            Green_Screen.transform.localScale = new Vector3(1.5f, 1.5f, 0);

            Reset_Position_Train();
            _TRAIN_1.Speed = 5.0f;

            if (checkTransplant.b_train2_2 || checkTransplant.b_train3_2 || checkTransplant.b_train4_2) {
                Application.LoadLevel("Passenger");
            }
            else {
                // The scene change takes effect at the end of the frame, so the lookups and
                // DontDestroyOnLoad calls after it still find this scene's objects.
                Application.LoadLevel("Build");

                //Dua Control Panel vao Build luon boi vi build lo>co Control panel
                GameObject control_panel = GameObject.Find("control_panel");
                DontDestroyOnLoad(control_panel);

                GameObject hooter = GameObject.Find("hooter");
                DontDestroyOnLoad(hooter);

                //Set Vi tri cua Tenh tenh ve dung cho Build
                Set_Pos_ControlPanel();
            }
        }
    }
    void Reset_Position_Train()
    {
        // The cars are spaced about 3 units apart on x, for example -6.38 to -9.67 is 3.29.
        TRAIN_1.transform.localPosition = new Vector3(-6.38f, -1.52f, -1);
        TRAIN_2.transform.localPosition = new Vector3(-9.67f, -1.73f, -1);
        TRAIN_3.transform.localPosition = new Vector3(-12.73f,-1.73f, -1);
        TRAIN_4.transform.localPosition = new Vector3(-15.76f, -1.73f, -1);
    }
    void Set_Pos_ControlPanel()
    {
        GameObject control_panel = GameObject.Find("control_panel");
        control_panel.transform.localPosition = new Vector3(0, -6.88f, -1);
    }
}

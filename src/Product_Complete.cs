/*
 * Directs TRAIN_1 through up to three stops chosen from the static checkTransplant flags, then
 * leaves the scene after the last one. Start picks the first stop by priority: any _3 or _5 flag
 * wins, then any _4, then any _2. For that stop it shows the matching Obj_ marker, hands the
 * stop's Target_ transform to TRAIN_1's SimpleAI2D as Player and enables the stop's collision
 * object. OnTriggerEnter2D runs when that collision object reaches this trigger: if a later stop
 * is still flagged it moves the marker and enables the next collision object, otherwise it calls
 * Next_Step to load the next scene. Reset_ControlPanel and Reset_Position_Train return the panel,
 * dark_light and wagons to fixed positions, undoing what Product_in_the_Train.Complete brought
 * into view.
 */
using UnityEngine;

public class Product_Complete : MonoBehaviour {

	/// <summary>
	/// The four wagons under TRAIN, moved by Reset_Position_Train; _TRAIN_1 holds the SimpleAI2D
	/// found separately by the name TRAIN_1.
	/// </summary>
	private GameObject TRAIN_1;
	private GameObject TRAIN_2;
	private GameObject TRAIN_3;
	private GameObject TRAIN_4;

	/// <summary>
	/// One marker per stop; scale 1 shows it and scale 0 hides it.
	/// </summary>
	private GameObject Obj_1;
	private GameObject Obj_2;
	private GameObject Obj_3;

	/// <summary>
	/// Collision objects for the stops at Target_2, Target_3 and Target_4; only the current stop's
	/// collider is enabled, so a later stop cannot trigger early.
	/// </summary>
	private GameObject obj_2_Collision;
	private GameObject obj_3_Collision;
	private GameObject obj_4_Collision;

	private SimpleAI2D _TRAIN_1;

    /// <summary>
    /// Prefab that Awake instantiates when no object tagged Music exists.
    /// </summary>
    public GameObject Music;

	// Use this for initialization
	void Start () {
		// The wagons are reached through TRAIN with FindChild, which also finds inactive children.
		TRAIN_1 = GameObject.Find("TRAIN").transform.FindChild ("TRAIN_1").gameObject;
		TRAIN_2 = GameObject.Find("TRAIN").transform.FindChild ("TRAIN_2").gameObject;
		TRAIN_3 = GameObject.Find("TRAIN").transform.FindChild ("TRAIN_3").gameObject;
		TRAIN_4 = GameObject.Find("TRAIN").transform.FindChild ("TRAIN_4").gameObject;

		Obj_1 = GameObject.Find ("Obj_1");
		Obj_2 = GameObject.Find ("Obj_2");
		Obj_3 = GameObject.Find ("Obj_3");

		obj_2_Collision = GameObject.Find ("obj_2_Collision");
		obj_3_Collision = GameObject.Find ("obj_3_Collision");
		obj_4_Collision = GameObject.Find ("obj_4_Collision");

		_TRAIN_1 = GameObject.Find ("TRAIN_1").GetComponent<SimpleAI2D> ();

		// Example: with b_train3_5 and b_train2_2 both set, this first branch wins, so the route
		// starts at Target_2 and reaches the _2 stop later through the obj_2_Collision handler.
		if (checkTransplant.b_train2_3 || checkTransplant.b_train2_5 ||
            checkTransplant.b_train3_3 || checkTransplant.b_train3_5 ||
			checkTransplant.b_train4_3 || checkTransplant.b_train4_5 ) {
	
			Obj_1.transform.localScale = new Vector3 (1, 1, 1);

			GameObject Target_2 = GameObject.Find("Target_2");
			_TRAIN_1.Player = Target_2.transform;

			obj_2_Collision.GetComponent<Collider2D> ().enabled = true;
		}

		else if(checkTransplant.b_train2_4 || checkTransplant.b_train3_4 || checkTransplant.b_train4_4) {
            
			Obj_2.transform.localScale = new Vector3 (1, 1, 1);

			GameObject Target_3 = GameObject.Find("Target_3");
			_TRAIN_1.Player = Target_3.transform;

			obj_3_Collision.GetComponent<Collider2D> ().enabled = true;
		}

		else if(checkTransplant.b_train2_2 || checkTransplant.b_train3_2 || checkTransplant.b_train4_2) {
            
			Obj_3.transform.localScale = new Vector3 (1, 1, 1);

			GameObject Target_4 = GameObject.Find("Target_4");
			_TRAIN_1.Player = Target_4.transform;

			obj_4_Collision.GetComponent<Collider2D> ().enabled = true;
		}
		
	}
	
	// Update is called once per frame
	void Update () {

	}


	/// <summary>
	/// The three name checks are separate ifs, but each matches a different object, so one call
	/// runs at most one block.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.name == "obj_2_Collision") {

			// Points TRAIN_1 at this stop's target before deciding what comes next.
			GameObject Target_2 = GameObject.Find("Target_2");
			_TRAIN_1.Player = Target_2.transform;

			// A pending _4 stop comes next: Obj_1 is swapped for Obj_2, the panel and wagons are
			// reset, and obj_3_Collision takes over.
			if (checkTransplant.b_train2_4 || checkTransplant.b_train3_4 || checkTransplant.b_train4_4) {

				Obj_2.transform.localScale = new Vector3 (1, 1, 1);
				Obj_1.transform.localScale = new Vector3 (0, 0, 1);

				Reset_ControlPanel();
				Reset_Position_Train(); //tra lai vi tri ve van dieu khien
				_TRAIN_1.Speed = 5;
				obj_2_Collision.GetComponent<Collider2D>().enabled = false;
				obj_3_Collision.GetComponent<Collider2D>().enabled = true;
			}

			else if(checkTransplant.b_train2_2 || checkTransplant.b_train3_2 || checkTransplant.b_train4_2) {
                
				Reset_ControlPanel();
				Reset_Position_Train(); //tra lai vi tri ve van dieu khien
                Obj_1.transform.localScale = new Vector3(0, 0, 1);
				Obj_3.transform.localScale = new Vector3(1, 1, 1);
                _TRAIN_1.Speed = 5;
                obj_2_Collision.GetComponent<Collider2D>().enabled = false;
				obj_4_Collision.GetComponent<Collider2D>().enabled = true;
			}
				
			else{
				// No later stop is flagged, so the route ends here without resetting the control
				// panel.
				obj_2_Collision.GetComponent<Collider2D>().enabled = false;

				Reset_Position_Train(); //tra lai vi tri ve van dieu khien
				_TRAIN_1.Speed = 5;
				Next_Step();
			}
		}

		if (other.name == "obj_3_Collision") {

			GameObject Target_3 = GameObject.Find("Target_3");
			_TRAIN_1.Player = Target_3.transform;

			if(checkTransplant.b_train2_2 || checkTransplant.b_train3_2 || checkTransplant.b_train4_2) {
				
				Reset_ControlPanel();
				Reset_Position_Train(); //tra lai vi tri ve van dieu khien
				Obj_3.transform.localScale = new Vector3(1, 1, 1);
				Obj_2.transform.localScale = new Vector3(0, 0, 1);
				_TRAIN_1.Speed = 5;
				obj_3_Collision.GetComponent<Collider2D>().enabled = false;
				obj_4_Collision.GetComponent<Collider2D>().enabled = true;
			}

			else{
				obj_3_Collision.GetComponent<Collider2D>().enabled = false;

				Reset_Position_Train(); //tra lai vi tri ve van dieu khien

				_TRAIN_1.Speed = 5;

				Next_Step();
			}


		}

		// Target_4 is the last possible stop, so this always finishes the route.
		if (other.name == "obj_4_Collision") {

			GameObject Target_4 = GameObject.Find("Target_4");
			_TRAIN_1.Player = Target_4.transform;

			obj_4_Collision.GetComponent<Collider2D>().enabled = false;
			Reset_Position_Train(); //tra lai vi tri ve van dieu khien		
			_TRAIN_1.Speed = 5;
			Next_Step();
		}

	}


	/// <summary>
	/// Puts the wagons back at fixed local positions with TRAIN_1 in front, and returns dark_light
	/// to y 0.235 from the 0.845 set by Product_in_the_Train.Complete.
	/// </summary>
	void Reset_Position_Train(){

		TRAIN_1.transform.localPosition = new Vector3 (-6.38f, -1.52f, -1);
		TRAIN_2.transform.localPosition = new Vector3 (-9.67f, -1.73f, -1);
		TRAIN_3.transform.localPosition = new Vector3 (-12.73f, -1.73f, -1);
		TRAIN_4.transform.localPosition = new Vector3 (-15.76f, -1.73f, -1);

		GameObject dark_light = GameObject.Find ("dark_light");
		dark_light.transform.localPosition = new Vector3 (0, 0.235f, 0);
		
	}


	/// <summary>
	/// Slides hooter up to y 8.51 and control_panel down to y -7.6 over 0.5 s, turns speed_controll
	/// back to 32 degrees and squashes num1 to width 0.0001, reversing
	/// Product_in_the_Train.Complete.
	/// </summary>
	void Reset_ControlPanel(){

		GameObject hooter = GameObject.Find ("hooter");		 
		iTween.MoveTo (hooter, iTween.Hash ("position", new Vector3 (4.85f, 8.51f, 0), "time", 0.5f, "easeType", iTween.EaseType.linear));

		GameObject control_panel = GameObject.Find ("control_panel");
		iTween.MoveTo (control_panel, iTween.Hash ("position", new Vector3 (0, -7.6f, 0), "time", 0.5f, "easeType", iTween.EaseType.linear));

		GameObject speed_controll = GameObject.Find ("speed_controll");
		speed_controll.transform.localRotation = Quaternion.Euler (0, 0, 32);

		GameObject num1 = GameObject.Find ("num1");
		num1.transform.localScale = new Vector3 (0.0001f, 1, 1);

	}

	/// <summary>
	/// Shows Green_Screen, then changes scene. From Product the TRAIN-tagged object is kept across
	/// the load into Bridge, and from Terminus it is destroyed before Station loads. In any other
	/// scene only Green_Screen changes.
	/// </summary>
	void Next_Step(){
		GameObject g = GameObject.Find("Green_Screen");
		g.transform.localScale = new Vector3(1.5f, 1.5f, 0);
		
		if(Application.loadedLevelName == "Product"){
            
            GameObject TrainDont = GameObject.FindGameObjectWithTag("TRAIN");
            DontDestroyOnLoad(TrainDont); 
			Application.LoadLevel("Bridge");
		}
		
		else if(Application.loadedLevelName == "Terminus"){
            GameObject Train = GameObject.FindGameObjectWithTag("TRAIN");

            Destroy(Train);
			Application.LoadLevel("Station");
		}

        // Runs the music check again, so it also happens when the scene changes.
        Awake();
	}

    /// <summary>
    /// Called by Unity when the component loads and again from Next_Step.
    /// </summary>
    void Awake()
    {
        GameObject Music_Obj = GameObject.FindGameObjectWithTag("Music");

        // Creates the music object if none exists; the one found or made is marked
        // DontDestroyOnLoad.
        if (!Music_Obj)
        {
            Music_Obj = Instantiate(Music, transform.position, Quaternion.identity) as GameObject;
        }

        DontDestroyOnLoad(Music_Obj);
    }

}

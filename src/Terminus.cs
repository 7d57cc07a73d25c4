/*
 * Drives the terminus stage. Start sets TRAIN_1's speed, adds trigger colliders to Commodity,
 * Foods and Coal objects, places the four cars and slides hooter and control_panel out of view.
 * While this trigger overlaps cargo, it hides the cargo, clears the train's Player, shows one
 * rope, activates the matching listTerminus entry and an unload button. Touching Finish once no
 * FN-tagged object has an active child ends the stage: the collider is turned off, the panels
 * slide back, and line hides half a second later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Terminus : MonoBehaviour {
	
	SimpleAI2D _TRAIN_1;
	/// <summary>
	/// Filled in the Inspector; Set_Product activates entries whose name equals the last cargo hit.
	/// </summary>
	public List<GameObject> listTerminus = new List<GameObject>();
	
	GameObject Target;
	
	GameObject rope_1;
	GameObject rope_2;
	
	GameObject btnUnloading_pro;
	GameObject btnUnloading_foo;
	GameObject line;
	
	GameObject product;
	GameObject foods;
	
	/// <summary>
	/// Last cargo hit, kept for Set_Product; the OnTriggerStay2D parameter shadows it, hence
	/// this.other.
	/// </summary>
	Collider2D other;	
	
	// Use this for initialization
	void Start () {
		_TRAIN_1 = GameObject.Find ("TRAIN_1").GetComponent<SimpleAI2D> ();
		_TRAIN_1.Speed = 5f;
		
		GameObject[] gameObjects;
		gameObjects = GameObject.FindObjectsOfType (typeof(GameObject)) as GameObject[];
		foreach (GameObject gameObject in gameObjects)
		{
			if(gameObject.tag == "Commodity")
			{
				gameObject.AddComponent<BoxCollider2D>();
				gameObject.GetComponent<BoxCollider2D>().isTrigger = true;
				gameObject.GetComponent<BoxCollider2D>().size = new Vector2(0.1f,1.66f);
			}
			if(gameObject.tag == "Foods")
			{
				gameObject.AddComponent<BoxCollider2D>();
				gameObject.GetComponent<BoxCollider2D>().isTrigger = true;
				gameObject.GetComponent<BoxCollider2D>().size = new Vector2(0.1f,1.66f);
			}
			if(gameObject.tag == "Coal"){
				gameObject.AddComponent<PolygonCollider2D>();
				gameObject.GetComponent<PolygonCollider2D>().isTrigger = true;
				// OnMouseDown in Coal_Click needs this collider to receive clicks.
				gameObject.AddComponent<Coal_Click>();
			}
		}
		
		rope_1 = GameObject.Find("hanger").transform.FindChild("rope_1").gameObject;
		rope_2 = GameObject.Find("hanger").transform.FindChild("rope_2").gameObject;
		
		Target = GameObject.Find ("Target");			
		btnUnloading_pro = GameObject.Find("button").transform.FindChild("btnUnloading_pro").gameObject;
		btnUnloading_foo = GameObject.Find("button").transform.FindChild("btnUnloading_foo").gameObject;
		line = GameObject.Find ("line");
		
		Reset_Position_Train();
		Reset_ControlPanel ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerStay2D(Collider2D other)
	{
		
		// Stay fires every physics step while overlapping, but the cargo is deactivated at once,
		// so each item is handled a single time.
		if (other.tag == "Commodity" || other.tag == "Foods") {
						other.gameObject.SetActive (false);
						setTarget ();
						// food_0 to food_4 use rope_1; any other Commodity or Foods name uses
						// rope_2. A rope is shown by x scale 1.1 and hidden by x scale 0.
						if (other.name == "food_0" || other.name == "food_1" || other.name == "food_2" || other.name == "food_3" || other.name == "food_4") {
								rope_1.transform.localScale = new Vector3 (1.1f, 1.1f, 1f);
								rope_2.transform.localScale = new Vector3 (0f, 1.1f, 1f);
						} else {
								rope_1.transform.localScale = new Vector3 (0f, 1.1f, 1f);
								rope_2.transform.localScale = new Vector3 (1.1f, 1.1f, 1f);
						}
						
						this.other = other;
						Set_Product ();
						if (other.tag == "Commodity") {
				btnUnloading_pro.SetActive (true);
						} else if (other.tag == "Foods") {
							btnUnloading_foo.SetActive (true);
						}
				}
		
		// Check_Finish stays true while any FN child is active, so the check repeats each step
		// while the train rests on Finish.
		if(other.name == "Finish" && Check_Finish() == false) {
				// Turning off this collider stops further stay callbacks, so the ending runs once.
				GetComponent<Collider2D>().enabled = false;				
				_TRAIN_1.Player = null;
				_TRAIN_1.Speed = 5f;
		
		
				GameObject hooter = GameObject.Find("hooter");
				// Slides hooter from the y 8.51 set in Start down to 5.62, and control_panel from
				// -7.6 up to -4.43, each over one second.
				iTween.MoveTo (hooter, iTween.Hash (
				"position", new Vector3 (4.85f, 5.62f, 0f), 
				"time", 1f, 
				"easeType", iTween.EaseType.linear));				
		
				GameObject control_panel = GameObject.Find ("control_panel");
				iTween.MoveTo (control_panel, iTween.Hash (
				"position", new Vector3 (0f, -4.43f, 0f), 
				"time", 1f, 
				"easeType", iTween.EaseType.linear));
		
				GameObject num1 = GameObject.Find("num1");
				num1.transform.localScale = new Vector3 (1f, 1f, 1f);
		
				GameObject dark_light = GameObject.Find ("dark_light");
				dark_light.transform.localPosition = new Vector3(0f, 0.845f, 0f); 
				
				StartCoroutine(LINE());
		}
}
	
	/// <summary>
	/// Returns true at the first active direct child of any FN-tagged object; returns false when
	/// none is active or no FN object exists.
	/// </summary>
	bool Check_Finish(){
		GameObject[] FN;
		FN = GameObject.FindObjectsOfType (typeof(GameObject)) as GameObject[];
		foreach (GameObject _FN in FN)
		{
			if(_FN.tag == "FN")
			{
				foreach (Transform child in _FN.transform)
				{
					if(child.gameObject.activeSelf)
					{
						return true;
					}
				}
			}
		}
		return false;
	}
	
	IEnumerator LINE()
	{
		yield return new WaitForSeconds (0.5f);
		line.SetActive(false);
	}
	
	
	void setTarget ()
	{
		_TRAIN_1.Player = null;
	}
	
	void Set_Product ()
	{
		// Every matching name is activated, so duplicates in the list all appear.
		foreach (GameObject cargo in listTerminus) {
						if (cargo.name == other.name) {
								cargo.SetActive (true);
						}
				}
	}
	
	void Reset_Position_Train()
	{
		GameObject TRAIN_1 = GameObject.Find ("TRAIN_1");
		// Cars sit about three units apart on x (-6.38, -9.67, -12.73, -15.76), with TRAIN_1
		// slightly higher at y -1.52.
		TRAIN_1.transform.localPosition = new Vector3 (-6.38f,-1.52f,-1f);
		GameObject TRAIN_2 = GameObject.Find ("TRAIN_2");
		TRAIN_2.transform.localPosition = new Vector3 (-9.67f,-1.73f,-1f);
		GameObject TRAIN_3 = GameObject.Find ("TRAIN_3");
		TRAIN_3.transform.localPosition = new Vector3 (-12.73f,-1.73f,-1f);
		GameObject TRAIN_4 = GameObject.Find ("TRAIN_4");
		TRAIN_4.transform.localPosition = new Vector3 (-15.76f,-1.73f,-1f);
	}
	
	void Reset_ControlPanel()
	{
		GameObject hooter = GameObject.Find ("hooter");
		iTween.MoveTo (hooter, iTween.Hash (
			"position", new Vector3 (4.85f, 8.51f, 0f), 
			"time", 0.5f, 
			"easeType", iTween.EaseType.linear));
		
		GameObject control_panel = GameObject.Find ("control_panel");
		iTween.MoveTo (control_panel, iTween.Hash (
			"position", new Vector3 (0f, -7.6f, 0f), 
			"time", 0.5f, 
			"easeType", iTween.EaseType.linear));
		
		//speed_controll
		GameObject speed_controll = GameObject.Find ("speed_controll");
		// Resets the speed dial to 32 degrees about z.
		speed_controll.transform.localRotation = Quaternion.Euler (0f, 0f, 32f);
	}
}

/*
 * Records which car each of the three trains carries. In the Transplant scene it caches the four
 * possible cars, train_2 to train_5, under each of Train_2, Train_3 and Train_4, and every frame
 * copies their active state into twelve static flags. Because the flags are static, they still
 * hold the last picks after another scene loads.
 */
using UnityEngine;

public class checkTransplant : MonoBehaviour {
	
	GameObject train2_2;
	GameObject train2_3;	
	GameObject train2_4;
	GameObject train2_5;
	
	GameObject train3_2;
	GameObject train3_3;	
	GameObject train3_4;
	GameObject train3_5;
	
	GameObject train4_2;
	GameObject train4_3;	
	GameObject train4_4;
	GameObject train4_5;

	/// <summary>
	/// Each flag is named b_trainG_C for group G and car C, so b_train3_4 is true when car train_4
	/// under Train_3 is active.
	/// </summary>
	public static bool b_train2_2;
	public static bool b_train2_3;	
	public static bool b_train2_4;
	public static bool b_train2_5;
	
	public static bool b_train3_2;
	public static bool b_train3_3;	
	public static bool b_train3_4;
	public static bool b_train3_5;
	
	public static bool b_train4_2;
	public static bool b_train4_3;	
	public static bool b_train4_4;
	public static bool b_train4_5;

	// Use this for initialization
	void Start () {

		// Lookups run only in Transplant; in any other scene the fields stay null, so Update skips
		// the check and the flags keep the picks.
		if (Application.loadedLevelName == "Transplant") {
			// FindChild also returns inactive children, which matters because unpicked cars are
			// inactive; Train_2 itself must be active for GameObject.Find to return it.
			train2_2 = GameObject.Find ("Train_2").transform.FindChild ("train_2").gameObject;
			train2_3 = GameObject.Find ("Train_2").transform.FindChild ("train_3").gameObject;
			train2_4 = GameObject.Find ("Train_2").transform.FindChild ("train_4").gameObject;
			train2_5 = GameObject.Find ("Train_2").transform.FindChild ("train_5").gameObject;
			
			train3_2 = GameObject.Find ("Train_3").transform.FindChild ("train_2").gameObject;
			train3_3 = GameObject.Find ("Train_3").transform.FindChild ("train_3").gameObject;
			train3_4 = GameObject.Find ("Train_3").transform.FindChild ("train_4").gameObject;
			train3_5 = GameObject.Find ("Train_3").transform.FindChild ("train_5").gameObject;
			
			train4_2 = GameObject.Find ("Train_4").transform.FindChild ("train_2").gameObject;
			train4_3 = GameObject.Find ("Train_4").transform.FindChild ("train_3").gameObject;
			train4_4 = GameObject.Find ("Train_4").transform.FindChild ("train_4").gameObject;
			train4_5 = GameObject.Find ("Train_4").transform.FindChild ("train_5").gameObject;
		}


	
	}
	
	// Update is called once per frame
	void Update () {
		// The scene check keeps Check_Active_Train from running outside Transplant, where the
		// fields are never assigned.
		if (Application.loadedLevelName == "Transplant") {
			Check_Active_Train ();
		}
	}


	/// <summary>
	/// It reads all twelve cached objects, so Start must already have run in the Transplant scene.
	/// </summary>
	public void Check_Active_Train(){
		// Uses activeSelf, the object's own flag, so a car counts as picked even if its parent is
		// inactive.
		if (train2_2.activeSelf == true) {
			b_train2_2 = true;
		} else {
			b_train2_2 = false;
		}
		
		if (train2_3.activeSelf == true) {
			b_train2_3 = true;
		} else {
			b_train2_3 = false;
		}
		
		if (train2_4.activeSelf == true) {
			b_train2_4 = true;
		} else {
			b_train2_4 = false;
		}
		
		if (train2_5.activeSelf == true) {
			b_train2_5 = true;
		} else {
			b_train2_5 = false;
		}
		
		if (train3_2.activeSelf == true) {
			b_train3_2 = true;
		} else {
			b_train3_2 = false;
		}
		
		if (train3_3.activeSelf == true) {
			b_train3_3 = true;
		} else {
			b_train3_3 = false;
		}
		
		if (train3_4.activeSelf == true) {
			b_train3_4 = true;
		} else {
			b_train3_4 = false;
		}
		
		if (train3_5.activeSelf == true) {
			b_train3_5 = true;
		} else {
			b_train3_5 = false;
		}
		
		if (train4_2.activeSelf == true) {
			b_train4_2 = true;
		} else {
			b_train4_2 = false;
		}
		
		if (train4_3.activeSelf == true) {
			b_train4_3 = true;
		} else {
			b_train4_3 = false;
		}
		
		if (train4_4.activeSelf == true) {
			b_train4_4 = true;
		} else {
			b_train4_4 = false;
		}
		
		if (train4_5.activeSelf == true) {
			b_train4_5 = true;
		} else {
			b_train4_5 = false;
		}
	}
}

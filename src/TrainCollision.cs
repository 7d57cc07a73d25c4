/*
 * Handles picking one car for each of three trains. A collider named train_2 to train_5 shows the
 * matching entry of Train, hides the rest and plays a click followed by a second sound. After
 * every trigger entry, a group counts as filled when Train_2, Train_3 or Train_4 has an active
 * child, and that group's TRAIN sprite is hidden. Once all three are filled, it sets check_done,
 * slides the car menu away and brings the control panel and hooter in.
 */
using UnityEngine;
using System.Collections;

public class TrainCollision : MonoBehaviour {

	public GameObject[] Train;
	GameObject TRAIN_2, TRAIN_3 ,TRAIN_4, dark_light;
	/// <summary>
	/// Static, so it stays true once set here; nothing in this class clears it.
	/// </summary>
	public static bool check_done = false;
	GameObject Train_2, Train_3, Train_4;
	public static bool check_old_pos = false;

	// Use this for initialization
	void Start () {
		TRAIN_2 = GameObject.Find ("TRAIN_2");
		TRAIN_3 = GameObject.Find ("TRAIN_3");
		TRAIN_4 = GameObject.Find ("TRAIN_4");
		dark_light = GameObject.Find ("dark_light");

		Train_2 = GameObject.Find ("Train_2");
		Train_3 = GameObject.Find ("Train_3");
		Train_4 = GameObject.Find ("Train_4");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	Collider2D other, info;
	void OnTriggerEnter2D(Collider2D other){
		if (other.name == "train_2" || other.name == "train_3" || other.name == "train_4" || other.name == "train_5") {
			this.other = other;
			Train_Coll();
		}


		//Check
		if (Check_Train_2 () && Check_Train_3 () && Check_Train_4 ()) {
			check_done = true;

			dark_light.transform.localPosition = new Vector3(0,0.845f,0);

			Icon_Train();
		}

		if (Check_Train_2 () == true) {
			TRAIN_2.GetComponent<SpriteRenderer> ().enabled = false;
		}else{
			TRAIN_2.GetComponent<SpriteRenderer> ().enabled = true;
		}

		if (Check_Train_3 () == true) {
			TRAIN_3.GetComponent<SpriteRenderer> ().enabled = false;
		}else{
			TRAIN_3.GetComponent<SpriteRenderer> ().enabled = true;
		}

		if (Check_Train_4 () == true) {
			TRAIN_4.GetComponent<SpriteRenderer> ().enabled = false;
		}else{
			TRAIN_4.GetComponent<SpriteRenderer> ().enabled = true;
		}
	}

	void Train_Coll(){
		// Selects by name: if other is train_3, entries named train_3 are activated and every
		// other entry is deactivated.
		foreach (GameObject obj in Train) {
			if(obj.name == other.name){
				obj.SetActive (true);
			}else{
				obj.SetActive (false);
			}
		}


		GameObject sound_click = GameObject.Find ("chon_toa_tau");
		sound_click.GetComponent<AudioSource> ().Play ();

		Invoke ("Sound", 0.5f);
	}

	void Sound(){
		GameObject sound = GameObject.Find ("sau_khi_chon_1_toa_tau");
		
		// The isPlaying guard stops repeated picks from restarting the second sound;
		// Sound_Select_Train stops it 1.1 seconds later.
		if(sound.GetComponent<AudioSource>().isPlaying == false){
			sound.GetComponent<AudioSource> ().Play ();
			Invoke ("Sound_Select_Train", 1.1f);
		}
	}

	void Sound_Select_Train(){
		GameObject sound = GameObject.Find ("sau_khi_chon_1_toa_tau");
		
		// Stops the AudioSource, so Sound finds it not playing and can play it again on the next
		// pick.
		sound.GetComponent<AudioSource> ().Stop ();
	}


	void Icon_Train(){		
		GameObject ob = GameObject.Find("i_Train");		
		iTween.MoveTo(ob,iTween.Hash("position", new Vector3(-0.3853749f, 9.65f, 0), "time", 1.0f, "easeType", iTween.EaseType.linear));		
		foreach (Transform obj in ob.transform) {
			obj.GetComponent<BoxCollider2D> ().enabled = false;
		}

		GameObject control_panel = GameObject.Find ("control_panel");
		iTween.MoveTo (control_panel, iTween.Hash ("position", new Vector3 (0, -4.43f, 0), "time", 1.0f, "easeType", iTween.EaseType.linear));

		// num1 is reached through its parent because GameObject.Find does not return inactive
		// objects.
		GameObject num1 = GameObject.Find ("control_panel").transform.FindChild ("num1").gameObject;
		num1.SetActive (true);

		StartCoroutine (Hooter ());
	}

	IEnumerator Hooter(){
		yield return new WaitForSeconds (0.5f);
		GameObject hooter = GameObject.Find ("hooter");		
		iTween.MoveTo(hooter, iTween.Hash("position", new Vector3(4.85f, 5.62f, 0), "time", 1.0f, "easeType", iTween.EaseType.linear));
	}

	bool Check_Train_2(){
		// Returns true at the first direct child whose own active flag is set; with no children,
		// or all of them inactive, it returns false.
		foreach (Transform train in Train_2.transform) {
			if(train.gameObject.activeSelf){
				return true;
			}
		}
		return false;
	}

	bool Check_Train_3(){
		foreach (Transform train in Train_3.transform) {
			if(train.gameObject.activeSelf){
				return true;				
			}
		}
		return false;
	}

	bool Check_Train_4(){
		foreach (Transform train in Train_4.transform) {
			if(train.gameObject.activeSelf){
				return true;
			}
		}
		return false;
	}
}

/*
 * Runs the car-picking menu and car removal. At start it slides i_Train into view after one second
 * and plays a prompt after three. A click does one of two things, chosen by the name of the object
 * clicked: plays a whistle, or locks in the picked cars. A car tagged Remove_Train that enters
 * this trigger is hidden, deactivated 0.1 seconds later, and the moves made when all cars were
 * picked are undone.
 */
using UnityEngine;
using System.Collections;


public class Transplant : MonoBehaviour {

	GameObject i_Train;
	GameObject Train_2,Train_3,Train_4;
	GameObject TRAIN_2, TRAIN_3, TRAIN_4;
	

	// Use this for initialization
	void Start () {
		i_Train = GameObject.Find ("i_Train");

		StartCoroutine (I_Train ());

		Train_2 = GameObject.Find ("Train_2");
		Train_3 = GameObject.Find ("Train_3");
		Train_4 = GameObject.Find ("Train_4");

		TRAIN_2 = GameObject.Find ("TRAIN_2");
		TRAIN_3 = GameObject.Find ("TRAIN_3");
		TRAIN_4 = GameObject.Find ("TRAIN_4");

		StartCoroutine (Sound_1 ());


	
	}

	IEnumerator Sound_1(){
		yield return new WaitForSeconds (3.0f);
		GameObject khi_den_chon_toa_tau = GameObject.Find ("khi_den_chon_toa_tau");
		khi_den_chon_toa_tau.GetComponent<AudioSource> ().Play ();
	}
	
	// Update is called once per frame
	void Update () {

	}

	IEnumerator I_Train(){
		yield return new WaitForSeconds (1.0f);
		iTween.MoveTo(i_Train,iTween.Hash("position", new Vector3(-0.3853749f, 2.398791f, 0), "time", 1.5f, "easeType", iTween.EaseType.linear));
	}

	void OnMouseDown(){
		// One component serves several objects, and the branch that runs depends only on the name
		// of the GameObject it is attached to.
		if (this.name == "whistle") {
			gameObject.GetComponent<Animator> ().Play ("w2");
			GameObject coi_canh_bao = GameObject.Find ("coi_canh_bao");		
			if(coi_canh_bao.GetComponent<AudioSource>().isPlaying == false){		
				coi_canh_bao.GetComponent<AudioSource> ().Play ();
			}
		}
		if (this.name == "speed_controll") {
			//Off Collider2D on Train selected
			SetActive_Collider2D(Train_2);
			// Each child of these six objects must have a Collider2D, or GetComponent returns null
			// here.
			SetActive_Collider2D(Train_3);
			SetActive_Collider2D(Train_4);

			SetActive_Collider2D(TRAIN_2);
			SetActive_Collider2D(TRAIN_3);
			SetActive_Collider2D(TRAIN_4);
			//End

			Add_Train(Train_2.transform, TRAIN_2.transform);
			Add_Train(Train_3.transform, TRAIN_3.transform);
			Add_Train(Train_4.transform, TRAIN_4.transform);


		}
	}

	void Add_Train(Transform obj_1, Transform obj_2){
		// Only cars active in the hierarchy move under obj_2, so the current pick becomes a child
		// of the TRAIN object.
		foreach(Transform obj in obj_1.transform){
			if(obj.gameObject.activeInHierarchy){
				obj.transform.SetParent (obj_2);
			}
		}
	}

	void SetActive_Collider2D(GameObject ob){
		foreach (Transform obj in ob.transform) {
			obj.GetComponent<Collider2D>().enabled = false;
		}
	}


	
	Collider2D info;	
	void OnTriggerEnter2D(Collider2D info){
		//check info
		if (info.tag == "Remove_Train") {								

			GameObject dark_light = GameObject.Find("dark_light");
			dark_light.transform.localPosition = new Vector3(0,0.235f,0);

			// Zero scale hides the car at once; Coll restores the scale to 1.1, 1.1, 1 before
			// deactivating it.
			info.transform.localScale = new Vector3 (0, 0, 0);


			this.info = info;
			StartCoroutine(Coll());


			// Shows the TRAIN sprite of the car's group again, reversing what TrainCollision hid
			// while the group had an active car.
			if (info.transform.parent.name == "Train_2") {
				TRAIN_2.GetComponent<SpriteRenderer>().enabled = true;
			}else if(info.transform.parent.name == "Train_3"){
				TRAIN_3.GetComponent<SpriteRenderer>().enabled = true;
			}else if(info.transform.parent.name == "Train_4"){
				TRAIN_4.GetComponent<SpriteRenderer>().enabled = true;
			}


			//i_Train old Pos
			GameObject i_Train = GameObject.Find("i_Train");		
			iTween.MoveTo(i_Train,iTween.Hash("position", new Vector3(-0.3853749f, 2.398791f, 0), "time", 1.5f, "easeType", iTween.EaseType.linear));

			GameObject hooter = GameObject.Find("hooter");		
			// Reverses TrainCollision's Icon_Train: the hooter goes back from y 5.62 to 8.51 and
			// control_panel from y -4.43 to -6.88.
			iTween.MoveTo(hooter,iTween.Hash("position", new Vector3(4.85f, 8.51f, 0), "time", 1.0f, "easeType", iTween.EaseType.linear));

			GameObject control_panel = GameObject.Find ("control_panel");
			iTween.MoveTo(control_panel, iTween.Hash("position",new Vector3(0, -6.88f, 0), "time", 1.0f, "easeType", iTween.EaseType.linear));


			//On Collider
			foreach (Transform obj in i_Train.transform) {
				// Turns back on the car buttons that Icon_Train disabled, so a new car can be
				// picked.
				obj.GetComponent<BoxCollider2D> ().enabled = true;
			}


			GameObject sound_click = GameObject.Find ("huy_chon_toa_tau");
			sound_click.GetComponent<AudioSource> ().Play ();
		}
	}

	IEnumerator Coll(){
		yield return new WaitForSeconds(0.1f);
		info.transform.localScale = new Vector3 (1.1f, 1.1f, 1.0f);
		info.gameObject.SetActive (false);
	}
}

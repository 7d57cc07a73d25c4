/*
 * Drives TRAIN_1 from the trigger zones it enters. Colliders named num2 to num10 point its
 * SimpleAI2D at Target with a speed, and num1 stops it after a delay set with Invoke. In the Run
 * scene, num2 and num1 also start and pause the scenery particles, the sky and smoke animators and
 * the car animations, through Animation_Run, Animation_Idle and Stop_In_Run_Scene. check_move ties
 * num2 to num1 for the stop sound outside Run.
 */
using UnityEngine;


public class SpeedControl : MonoBehaviour {

	public GameObject TRAIN_1;
	GameObject Target;
	/// <summary>
	/// Update writes this to the console every frame, and nothing in this class assigns it, so it
	/// shows whatever other code sets.
	/// </summary>
	public static bool b_check_RUN_1;
	/// <summary>
	/// Set on entering num2 and cleared on leaving it or on reaching num1, so outside Run the stop
	/// sound plays only when num1 is entered while num2 is still overlapped.
	/// </summary>
	bool check_move = false;

	
	void Start () {
		// Replaces any inspector value with the active object named TRAIN_1, and every speed
		// change below goes through its SimpleAI2D.
		TRAIN_1 = GameObject.Find ("TRAIN_1");

		// FindChild searches only the direct children of Track, and the result becomes the
		// SimpleAI2D Player whenever a num zone sets a speed.
		Target = GameObject.Find ("Track").transform.FindChild ("Target").gameObject;
	}
	
	void Update () {
		Debug.Log (b_check_RUN_1);
	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.name == "num1") {
			if (Application.loadedLevelName == "Run") {
				GameObject ob_5mpersec = GameObject.Find ("Speed_5");
				GameObject ob_10mpersec = GameObject.Find ("Speed_10");

				// Slows the scenery: children of Speed_5 drop to start speed 3 and children of
				// Speed_10 drop to 5, the reverse of the 5 and 10 that num2 sets.
				foreach(Transform obj in ob_5mpersec.transform){
					obj.GetComponent<ParticleSystem>().startSpeed = 3;
				}

				foreach(Transform obj in ob_10mpersec.transform){
					obj.GetComponent<ParticleSystem>().startSpeed = 5;
				}

				GameObject tau_dung = GameObject.Find("tau_dung");
				tau_dung.GetComponent<AudioSource>().Play();

				// In the Run scene the train's SimpleAI2D is not touched; after 1.8 seconds
				// Stop_In_Run_Scene freezes the scenery instead.
				Invoke ("Stop_In_Run_Scene", 1.8f);
			}else{
				TRAIN_1.GetComponent<AudioSource>().enabled = false;

				//Tau "dung" tai Station va true check_move
				if(check_move == true){
					check_move = false;
					GameObject tau_dung = GameObject.Find("tau_dung");
					tau_dung.GetComponent<AudioSource>().Play();
				}
				
				// After one second Stop clears Player and sets Speed to 0, so the last speed set
				// holds until then.
				Invoke ("Stop",1f);
			}

		}

		if (other.name == "num2") {
			
			if (Application.loadedLevelName == "Run") {
				foreach (GameObject obj in GameObject.FindObjectsOfType(typeof(GameObject))) {
					if (obj.tag == "PS") {
						obj.GetComponent<ParticleSystem> ().Play ();
					}
					if (obj.name == "sky_1") {
						obj.GetComponent<Animator>().enabled = true;
					}
				}
				Animation_Run();

				GameObject smoke = GameObject.Find("smoke");
				smoke.GetComponent<Animator>().Play("sm1");

				GameObject ob_5mpersec = GameObject.Find ("Speed_5");
				GameObject ob_10mpersec = GameObject.Find ("Speed_10");

				foreach(Transform obj in ob_5mpersec.transform){
					obj.GetComponent<ParticleSystem>().startSpeed = 5;
				}
				
				foreach(Transform obj in ob_10mpersec.transform){
					obj.GetComponent<ParticleSystem>().startSpeed = 10;
				}
			}

			// Runs in every scene: points SimpleAI2D at Target with Speed 2 and turns the train
			// sound back on after num1 disabled it.
			TRAIN_1.GetComponent<SimpleAI2D> ().Player = Target.transform;

			TRAIN_1.GetComponent<SimpleAI2D> ().Speed = 2;
			TRAIN_1.GetComponent<AudioSource>().enabled = true;
			
			// Only in Transplant are the colliders on the TRAIN_2, TRAIN_3 and TRAIN_4 roots
			// switched off when the train sets off.
			if(Application.loadedLevelName == "Transplant"){
				ComT();
			}
			check_move = true;
		}
		
		if (other.name == "num3") {
			// num3 to num10 each set Speed to the number in the zone name, so num7 gives 7, and
			// keep the same target.
			TRAIN_1.GetComponent<SimpleAI2D> ().Player = Target.transform;
			
			TRAIN_1.GetComponent<SimpleAI2D> ().Speed = 3;
			TRAIN_1.GetComponent<AudioSource>().enabled = true;
		}

		if (other.name == "num4") {
			TRAIN_1.GetComponent<SimpleAI2D> ().Player = Target.transform;
			
			TRAIN_1.GetComponent<SimpleAI2D> ().Speed = 4;
			TRAIN_1.GetComponent<AudioSource>().enabled = true;
		}

		if (other.name == "num5") {
			TRAIN_1.GetComponent<SimpleAI2D> ().Player = Target.transform;
			
			TRAIN_1.GetComponent<SimpleAI2D> ().Speed = 5;
			TRAIN_1.GetComponent<AudioSource>().enabled = true;
		}

		if (other.name == "num6") {
			TRAIN_1.GetComponent<SimpleAI2D> ().Player = Target.transform;
			
			TRAIN_1.GetComponent<SimpleAI2D> ().Speed = 6;
			TRAIN_1.GetComponent<AudioSource>().enabled = true;
		}

		if (other.name == "num7") {
			TRAIN_1.GetComponent<SimpleAI2D> ().Player = Target.transform;
			
			TRAIN_1.GetComponent<SimpleAI2D> ().Speed = 7;
			TRAIN_1.GetComponent<AudioSource>().enabled = true;
		}

		if (other.name == "num8") {
			TRAIN_1.GetComponent<SimpleAI2D> ().Player = Target.transform;
			
			TRAIN_1.GetComponent<SimpleAI2D> ().Speed = 8;
			TRAIN_1.GetComponent<AudioSource>().enabled = true;
		}

		if (other.name == "num9") {
			TRAIN_1.GetComponent<SimpleAI2D> ().Player = Target.transform;
			
			TRAIN_1.GetComponent<SimpleAI2D> ().Speed = 9;
			TRAIN_1.GetComponent<AudioSource>().enabled = true;
		}

		if (other.name == "num10") {
			TRAIN_1.GetComponent<SimpleAI2D> ().Player = Target.transform;
			
			TRAIN_1.GetComponent<SimpleAI2D> ().Speed = 10;
			TRAIN_1.GetComponent<AudioSource>().enabled = true;
		}
	}

	void Stop_In_Run_Scene(){
		// FindObjectsOfType returns only active objects, so particle systems and sky_1 on inactive
		// objects keep their state.
		foreach (GameObject obj in GameObject.FindObjectsOfType(typeof(GameObject))) {
			if (obj.tag == "PS") {
				obj.GetComponent<ParticleSystem> ().Pause ();
			}

			if (obj.name == "sky_1") {
				obj.GetComponent<Animator>().enabled = false;
			}
		}

		Animation_Idle();

		GameObject smoke = GameObject.Find("smoke");
		smoke.GetComponent<Animator>().Play("sm4");
	}

	/// <summary>
	/// Leaving num2 clears check_move, so a later num1 entry stops the train without the stop
	/// sound.
	/// </summary>
	void OnTriggerExit2D(Collider2D other){
		if (other.name == "num2") {
			check_move = false;
		}
	}


	void Stop(){
		TRAIN_1.GetComponent<SimpleAI2D> ().Player = null;
		TRAIN_1.GetComponent<SimpleAI2D> ().Speed = 0;
	}

	void ComT(){
		GameObject ob_2 = GameObject.Find ("TRAIN_2");
		ob_2.GetComponent<Collider2D> ().enabled = false;

		GameObject ob_3 = GameObject.Find ("TRAIN_3");
		ob_3.GetComponent<Collider2D> ().enabled = false;

		GameObject ob_4 = GameObject.Find ("TRAIN_4");
		ob_4.GetComponent<Collider2D> ().enabled = false;
	}

	void Animation_Run(){
		// Only children of TRAIN_2, TRAIN_3 and TRAIN_4 tagged Remove_Train are switched to Run,
		// so each of them needs an Animator.
		GameObject ob = GameObject.Find ("TRAIN_1");
		ob.GetComponent<Animator>().enabled = true;
		ob.GetComponent<Animator>().Play("Run");

		GameObject sound = GameObject.Find("tau_khoi_dong");
		sound.GetComponent<AudioSource>().Play();
		ob.GetComponent<AudioSource>().enabled = true;
		
		GameObject ob_2 = GameObject.Find ("TRAIN_2");
		
		foreach (Transform train in ob_2.transform) {
			if(train.tag == "Remove_Train"){
				train.GetComponent<Animator>().Play("Run");
			}
		}
		
		GameObject ob_3 = GameObject.Find ("TRAIN_3");
		
		foreach (Transform train in ob_3.transform) {
			if(train.tag == "Remove_Train"){
				train.GetComponent<Animator>().Play("Run");
			}
		}
		
		GameObject ob_4 = GameObject.Find ("TRAIN_4");
		
		foreach (Transform train in ob_4.transform) {
			if(train.tag == "Remove_Train"){
				train.GetComponent<Animator>().Play("Run");
			}
		}

	}
	/// <summary>
	/// Does what Animation_Run does but with the Idle state, silences TRAIN_1's AudioSource and
	/// plays no start sound.
	/// </summary>
	void Animation_Idle(){
		GameObject ob = GameObject.Find ("TRAIN_1");
		ob.GetComponent<Animator>().enabled = true;
		ob.GetComponent<Animator>().Play("Idle");
		
		ob.GetComponent<AudioSource>().enabled = false;		
		GameObject ob_2 = GameObject.Find ("TRAIN_2");
		
		foreach (Transform train in ob_2.transform) {
			if(train.tag == "Remove_Train"){
				train.GetComponent<Animator>().Play("Idle");
			}
		}
		
		GameObject ob_3 = GameObject.Find ("TRAIN_3");
		
		foreach (Transform train in ob_3.transform) {
			if(train.tag == "Remove_Train"){
				train.GetComponent<Animator>().Play("Idle");
			}
		}
		
		GameObject ob_4 = GameObject.Find ("TRAIN_4");
		
		foreach (Transform train in ob_4.transform) {
			if(train.tag == "Remove_Train"){
				train.GetComponent<Animator>().Play("Idle");
			}
		}

	}
}

/*
 * Starts the run: plays the smoke animation, places TRAIN by checkTransplant flags, hands TRAIN_1
 * and the Remove_Train children of TRAIN_2 to TRAIN_4 from moveTrain to their Run animation, and
 * shows num1. Twenty seconds later, Finished reverses the hand-off, parks TRAIN at the origin and
 * keeps it across loads, destroys control_panel and hooter, sets b_finished and loads Terminus.
 * The static flag is read by MoveMC and cleared by btnReplay_Click.
 */
using UnityEngine;

public class Run : MonoBehaviour
{

		/// <summary>
		/// Static, so it survives scene loads; false from Start until Finished runs.
		/// </summary>
		public static bool b_finished;

		// Use this for initialization
		void Start ()
		{
				GameObject smoke = GameObject.Find ("smoke");
				smoke.GetComponent<Animator> ().Play ("sm1");
				b_finished = false;
				// Any of the three _2 flags puts TRAIN at x 0.02; otherwise it starts at x 10.8.
				if (checkTransplant.b_train2_2 || checkTransplant.b_train3_2 || checkTransplant.b_train4_2) {
						GameObject TRAIN = GameObject.FindGameObjectWithTag ("TRAIN");
						TRAIN.transform.localPosition = new Vector3 (0.02f, 0, 0);
		
				} else {
						GameObject TRAIN = GameObject.FindGameObjectWithTag ("TRAIN");
						TRAIN.transform.localPosition = new Vector3 (10.8f, 0, 0);
				}

				GameObject train_1 = GameObject.Find ("TRAIN_1");
				// moveTrain and the Animator are swapped here and swapped back in Finished.
				train_1.GetComponent<moveTrain> ().enabled = false;
				train_1.GetComponent<Animator> ().enabled = true;
				train_1.GetComponent<Animator> ().Play ("Run");
				train_1.GetComponent<AudioSource> ().enabled = true;

				GameObject train_2 = GameObject.Find ("TRAIN_2");
			
				// Iterating a Transform visits only direct children, so deeper descendants keep
				// their state.
				foreach (Transform tail in train_2.transform) {
						if (tail.tag == "Remove_Train") {
								tail.GetComponent<moveTrain> ().enabled = false;
								tail.GetComponent<Animator> ().Play ("Run");
						}
				}
		
				GameObject train_3 = GameObject.Find ("TRAIN_3");
			
				foreach (Transform tail in train_3.transform) {
						if (tail.tag == "Remove_Train") {
								tail.GetComponent<moveTrain> ().enabled = false;
								tail.GetComponent<Animator> ().Play ("Run");
						}
				}
		
				GameObject train_4 = GameObject.Find ("TRAIN_4");
			
				foreach (Transform tail in train_4.transform) {
						if (tail.tag == "Remove_Train") {
								tail.GetComponent<moveTrain> ().enabled = false;
								tail.GetComponent<Animator> ().Play ("Run");
						}
				}
		
				Invoke ("Finished", 20f);

				// FindChild reaches num1 even while it is inactive.
				GameObject num1 = GameObject.Find ("control_panel").transform.FindChild ("num1").gameObject;
				num1.SetActive (true);
		
				
		}
		
		// Update is called once per frame
		void Update ()
		{
				
		}
	
		void Finished ()
		{
				GameObject Green_Screen = GameObject.Find ("Green_Screen");
				Green_Screen.transform.localScale = new Vector3 (3f, 1.5f, 1f);
				b_finished = true;
				GameObject TRAIN = GameObject.FindGameObjectWithTag ("TRAIN");
				TRAIN.transform.localPosition = new Vector3 (0, 0, 0);
				// TRAIN is carried into Terminus, where Terminus.Reset_Position_Train places the
				// four cars again.
				DontDestroyOnLoad (TRAIN);
		
				GameObject control_panel = GameObject.Find ("control_panel");
				Destroy (control_panel);
				
				GameObject hooter = GameObject.Find ("hooter");
				Destroy (hooter);
		
				GameObject train_1 = GameObject.Find ("TRAIN_1");
				train_1.GetComponent<moveTrain> ().enabled = true;
				train_1.GetComponent<Animator> ().Play ("Idle");

				GameObject train_2 = GameObject.Find ("TRAIN_2");
			
				foreach (Transform tail in train_2.transform) {
						if (tail.tag == "Remove_Train") {
								tail.GetComponent<moveTrain> ().enabled = true;
								tail.GetComponent<Animator> ().Play ("Idle");
						}
				}
		
				GameObject train_3 = GameObject.Find ("TRAIN_3");
			
				foreach (Transform tail in train_3.transform) {
						if (tail.tag == "Remove_Train") {
								tail.GetComponent<moveTrain> ().enabled = true;
								tail.GetComponent<Animator> ().Play ("Idle");
						}
				}
		
				GameObject train_4 = GameObject.Find ("TRAIN_4");
			
				foreach (Transform tail in train_4.transform) {
						if (tail.tag == "Remove_Train") {
								tail.GetComponent<moveTrain> ().enabled = true;
								tail.GetComponent<Animator> ().Play ("Idle");
						}
				}
				
				// The short delay lets the Destroy calls above, which Unity defers to the end of
				// the frame, finish before the level load.
				Invoke ("Next_Scene", 0.1f);
		}
		
		void Next_Scene ()
		{
				Application.LoadLevel ("Terminus");
		}
}

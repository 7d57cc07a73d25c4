/*
 * Switches a train between its Run and Idle animations each frame, calling it moving when its
 * position changed by more than 0.001 units since the last frame. It also drives the smoke
 * animator when the train starts and stops.
 */
using UnityEngine;

public class moveTrain : MonoBehaviour {

	Vector3 lastPos;
	public static bool b_smoke_on;
	public static bool b_smoke_off;

	// Use this for initialization
	void Start () {
		lastPos = transform.position;
		b_smoke_on = false;
		b_smoke_off = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (TrainMove()) {
			Debug.Log("moved");
			GetComponent<Animator>().Play("Run");

			// The static flags latch, so sm2 plays once per start and sm3 once per stop across all
			// instances; in Build, sm4 replays on every still frame.
			if(b_smoke_on == false){
				b_smoke_on = true;
				b_smoke_off = false;

				GameObject smoke = GameObject.Find("smoke");
				smoke.GetComponent<Animator>().Play("sm2");
			}
		}else{
			GetComponent<Animator>().Play("Idle");

			Debug.Log("Didn't move");

			if(Application.loadedLevelName == "Build"){
				GameObject smoke = GameObject.Find("smoke");
				smoke.GetComponent<Animator>().Play("sm4");
			}else if(Application.loadedLevelName == "Run"){
				//none
			}else{

				if(b_smoke_off == false){
					b_smoke_off = true;
					b_smoke_on = false;

					GameObject smoke = GameObject.Find("smoke");
					smoke.GetComponent<Animator>().Play("sm3");
				}
			}
		}
	}

	bool TrainMove(){
		Vector3 deltaPost = (transform.position - lastPos);
		lastPos = transform.position;
		return deltaPost.magnitude > 0.001;
	}
}

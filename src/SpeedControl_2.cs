using UnityEngine;

/// <summary>
/// Lever zones: the handle stays in numN, and num1 stops the train. num2 to num10 set the speed of
/// all four cars, from 0.06 up to 0.1 in steps of about 0.01 for every two zones.
/// </summary>
public class SpeedControl_2 : MonoBehaviour {

	public GameObject TRAIN_1, TRAIN_2, TRAIN_3, TRAIN_4;
	GameObject Target;
	GameObject Smoke;
	public static bool b_move_train;
	bool check_move; 
	// Use this for initialization
	void Start () {
		TRAIN_1 = GameObject.Find("TRAIN_1");
		TRAIN_2 = GameObject.Find("TRAIN_2");
		TRAIN_3 = GameObject.Find("TRAIN_3");
		TRAIN_4 = GameObject.Find("TRAIN_4");
		Target = GameObject.Find("Track").transform.FindChild("Target").gameObject;
		Smoke = GameObject.Find("TRAIN_1").transform.FindChild("smoke").gameObject;
	}
	
	// Update is called once per frame
	void Update () {


	}
	
	/// <summary>
	/// Runs every physics step while the handle overlaps a zone, so the values are set again and
	/// again.
	/// </summary>
	void OnTriggerStay2D(Collider2D other)
	{
		//Neu va cham truyen cho cac bien speed dung yen bang number = 0
		if (other.name == "num1")
		{
			b_move_train = false;	
			TRAIN_1.GetComponent<AudioSource>().enabled = false;
			//neu chay qua num2 roi quay lai num1. Neu check_move = true, tuc la bien check move da co gia tri la t
			if (check_move)
			{
				//Phat am thanh dung lai
				GameObject tau_dung = GameObject.Find("tau_dung");
				tau_dung.GetComponent<AudioSource>().Play();
			}
			//Check = flase
			check_move = false;
			
		}
		//acceleration chieu nhanh anh sang tang dan theo bien gia tri trong speedControll
		if (other.name == "num2")
		{
			//Bat khoi tho
			Smoke.SetActive(true);
			// Only num2 sets check_move and turns on smoke, so the stop sound needs the handle to
			// pass through num2.
			check_move = true;
			b_move_train = true;
			// All four cars get the same value so the carriages stay spaced.
			TRAIN_1.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.06f;
			TRAIN_2.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.06f;
			TRAIN_3.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.06f;
			TRAIN_4.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.06f;
			//Bat lai tieng
			TRAIN_1.GetComponent<AudioSource>().enabled = true;
		}
		if (other.name == "num3")
		{
			b_move_train = true;
			TRAIN_1.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.06f;
			TRAIN_2.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.06f;
			TRAIN_3.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.06f;
			TRAIN_4.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.06f;
			//Bat lai tieng
			TRAIN_1.GetComponent<AudioSource>().enabled = true;
		}
		if (other.name == "num4")
		{
			b_move_train = true;
			TRAIN_1.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.07f;
			TRAIN_2.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.07f;
			TRAIN_3.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.07f;
			TRAIN_4.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.07f;
			//Bat lai tieng
			TRAIN_1.GetComponent<AudioSource>().enabled = true;
		}
		if (other.name == "num5")
		{
			b_move_train = true;
			TRAIN_1.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.07f;
			TRAIN_2.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.07f;
			TRAIN_3.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.07f;
			TRAIN_4.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.07f;
			//Bat lai tieng
			TRAIN_1.GetComponent<AudioSource>().enabled = true;
		}
		if (other.name == "num6")
		{
			b_move_train = true;
			TRAIN_1.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.08f;
			TRAIN_2.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.08f;
			TRAIN_3.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.08f;
			TRAIN_4.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.08f;
			//Bat lai tieng
			TRAIN_1.GetComponent<AudioSource>().enabled = true;
		}
		if (other.name == "num7")
		{
			b_move_train = true;
			TRAIN_1.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.08f;
			TRAIN_2.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.08f;
			TRAIN_3.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.08f;
			TRAIN_4.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.08f;
			//Bat lai tieng
			TRAIN_1.GetComponent<AudioSource>().enabled = true;
		}
		if (other.name == "num8")
		{
			b_move_train = true;
			TRAIN_1.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.09f;
			TRAIN_2.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.09f;
			TRAIN_3.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.09f;
			TRAIN_4.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.09f;
			//Bat lai tieng
			TRAIN_1.GetComponent<AudioSource>().enabled = true;
		}
		if (other.name == "num9")
		{
			b_move_train = true;
			TRAIN_1.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.09f;
			TRAIN_2.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.09f;
			TRAIN_3.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.09f;
			TRAIN_4.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.09f;
			//Bat lai tieng
			TRAIN_1.GetComponent<AudioSource>().enabled = true;
		}
		if (other.name == "num10")
		{
			b_move_train = true;
			TRAIN_1.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.1f;
			TRAIN_2.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.1f;
			TRAIN_3.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.1f;
			TRAIN_4.GetComponent<Across_the_Bridge>().f_trainSpeed = 0.1f;
			//Bat lai tieng
			TRAIN_1.GetComponent<AudioSource>().enabled = true;
		}
	}
}

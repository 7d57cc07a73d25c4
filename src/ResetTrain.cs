using UnityEngine;

/// <summary>
/// Gives the train back to SimpleAI2D/FollowAI2D after the bridge. The static flags mark which
/// carriages have been handed back.
/// </summary>
public class ResetTrain : MonoBehaviour {
	//Tao ra cac bool dung ben ngoai
	public static bool b_reset_2;
	public static bool b_reset_3;
	public static bool b_reset_4;
	// Use this for initialization
	void Start () {
		//Gan cac bool = false
		b_reset_2 = false;
		b_reset_3 = false;
		b_reset_4 = false;
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	
	void OnTriggerEnter2D (Collider2D other) {
		if (other.name == "TRAIN_1")
		{
			//Gan lai tat ca cac file ban dau va tat cac cac file da chay. Lay ve Target vi di den do su dung
			GameObject Target = GameObject.Find("Target");
			other.gameObject.GetComponent<SimpleAI2D>().enabled = true;
			// The engine goes back to chasing Target at speed 4.
			other.gameObject.GetComponent<SimpleAI2D>().Player = Target.transform;
			other.gameObject.GetComponent<SimpleAI2D>().Speed = 4;
			other.gameObject.GetComponent<Across_the_Bridge>().enabled = false;
			
			//tat doi tuong num1
			GameObject NUM1 = GameObject.Find("num1");
			// A zero scale hides num1 but leaves it active.
			NUM1.transform.localScale = new Vector3(0,0,1);
		
		}
		//Lam tuong tu nhu train_2
		if (other.name == "TRAIN_2")
		{
			GameObject Follow2 = GameObject.Find("Follow2");
			other.gameObject.GetComponent<FollowAI2D>().enabled = true;
			// Each carriage follows its own FollowN marker; the names must match the carriage
			// numbers.
			other.GetComponent<FollowAI2D>().Target = Follow2.transform;
			other.gameObject.GetComponent<Across_the_Bridge>().enabled = false;
			b_reset_2 = true;
			
		}
		//Lam tuong tu nhu train_3
		if (other.name == "TRAIN_3")
		{
			GameObject Follow3 = GameObject.Find("Follow3");
			other.gameObject.GetComponent<FollowAI2D>().enabled = true;
			other.GetComponent<FollowAI2D>().Target = Follow3.transform;
			other.gameObject.GetComponent<Across_the_Bridge>().enabled = false;
			b_reset_3 = true;
		
		}
		//Lam tuong tu nhu train_4
		if (other.name == "TRAIN_4")
		{
			GameObject Follow4 = GameObject.Find("Follow4");
			other.gameObject.GetComponent<FollowAI2D>().enabled = true;
			other.GetComponent<FollowAI2D>().Target = Follow4.transform;
			other.gameObject.GetComponent<Across_the_Bridge>().enabled = false;
			b_reset_4 = true;
		}
	}
}

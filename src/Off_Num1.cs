using UnityEngine;

public class Off_Num1 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {

		
	}
	
	/// <summary>
	/// Turns off num1's collider when the engine passes, so the lever's stop position can't stop
	/// the train any more.
	/// </summary>
	void OnTriggerEnter2D (Collider2D other) {
		//neu va cham voi TRAIN_1 thi tat doi tuong num1. Tranh cac trigger khac co name tuong tu num1 xuat hien
		if (other.name=="TRAIN_1")
		{
			GameObject NUM1 = GameObject.Find("num1");
			NUM1.GetComponent<Collider2D>().enabled = false;
		}
			
	} 
}

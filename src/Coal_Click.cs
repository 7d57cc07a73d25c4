/*
 * When clicked, sets Terminus_2.b_coal, collapses its own width to near zero, plays the do_than
 * sound, and one second later shows the coal_down object.
 */
using UnityEngine;

public class Coal_Click : MonoBehaviour {
	
	SimpleAI2D _TRAIN_1;
	
	// Use this for initialization
	void Start () {
		_TRAIN_1 = GameObject.Find ("TRAIN_1").GetComponent<SimpleAI2D> ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown() {
		Terminus_2.b_coal = true;
		transform.localScale = new Vector3(0.001f,1f,1f);
		GameObject do_than = GameObject.Find("do_than");
		do_than.GetComponent<AudioSource>().Play();
		Invoke("Coal_Down",1f);
	}
	void Coal_Down() {
		GameObject coal_down = GameObject.Find("coal_down");
		coal_down.transform.localScale = new Vector3(1f,1f,1f);
	}
}

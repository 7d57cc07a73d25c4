/*
 * Plays the Animator state named after the trigger collider this object enters, so markers named
 * Up, Over, Down or Final drive the crossing animation.
 */
using UnityEngine;

public class Cross_The_Bridge : MonoBehaviour {
	Collider2D other;
	bool b_train1;
	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {

		
	}
	
	/// <summary>
	/// Colliders with any other name play nothing.
	/// </summary>
	void OnTriggerEnter2D (Collider2D other) {
		if (other.name=="Up")
		{
			gameObject.GetComponent<Animator>().Play("Up");
		}
		if (other.name=="Over")
		{
			gameObject.GetComponent<Animator>().Play("Over");
		}
		if (other.name=="Down")
		{
			gameObject.GetComponent<Animator>().Play("Down");
		}
		if (other.name=="Final")
		{
			gameObject.GetComponent<Animator>().Play("Final");
		}
		}
}

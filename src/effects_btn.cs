/*
 * Gives a clicked object a short scale pop.
 */
using UnityEngine;
using System.Collections;

public class effects_btn : MonoBehaviour {

	public Collider2D collider2D;
	private float width, height;

	// Use this for initialization
	void Start () {
		collider2D = gameObject.GetComponent<Collider2D>();
		width = collider2D.bounds.size.x;
		height = collider2D.bounds.size.y;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		StartCoroutine (WaitAndShoot ());
	}
	
	IEnumerator WaitAndShoot(){
		// ScaleFrom sets the scale to 0.5, 0.5, 0 and animates it back to its current value over
		// 0.2 seconds.
		iTween.ScaleFrom (gameObject, new Vector3 (.5f, .5f, 0), .2f);
		yield return new WaitForSeconds(.5f);
	}
}

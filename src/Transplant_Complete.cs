/*
 * When a collider named obj_Collision enters, destroys the Music-tagged objects, enlarges
 * Green_Screen and loads the Product scene.
 */
using UnityEngine;

public class Transplant_Complete : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.name == "obj_Collision") {
			Remove_Music();
			GameObject ob = GameObject.Find("Green_Screen");
			ob.transform.localScale = new Vector3(1.5f, 1.5f, 0);
			Application.LoadLevel("Product");
		}
	}

	void Remove_Music(){
		// FindObjectsOfType skips inactive objects, so an inactive Music object survives.
		foreach (GameObject ob in GameObject.FindObjectsOfType(typeof(GameObject))) {
			if(ob.tag == "Music"){
				Destroy(ob);
			}
		}
	}
}

using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The six "track_2_N" names are checked by hand; a new piece needs a name both here and in the
/// Track list.
/// </summary>
public class Build_Railway : MonoBehaviour {
	//Tao ra list.
	public List<GameObject> Track = new List<GameObject>();
	// Use this for initialization
	void Start () {
		GameObject TR1 = GameObject.Find("TRAIN_1");
		TR1.GetComponent<AudioSource>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void OnTriggerEnter2D (Collider2D other) {
		if (other.name == "track_2_0"|| other.name == "track_2_1"||other.name == "track_2_2"||
		    other.name == "track_2_3"||other.name == "track_2_4"||other.name == "track_2_5")
		{
			// Only the piece whose name matches stays active and all others are hidden, so just
			// one piece shows at a time.
			foreach (GameObject som in Track)
			{
				if (som.name == other.name)
				{
					som.SetActive(true);
					//Phat ra am thanh: cac khoi ray di vao cho
					GameObject dat_ray = GameObject.Find("dat_ray_A");
					// The sound plays once for each matching item, so duplicate names would play
					// it twice.
					dat_ray.GetComponent<AudioSource>().Play();
				}
				else
				{
					som.SetActive(false);
				}
			}
			
		}
	}
	
	/// <summary>
	/// Clicking hides every child of this object.
	/// </summary>
	void OnMouseDown()
	{
		//Khi an vao imgae thi tat cac doan track di
		foreach (Transform child in transform)
		{
			child.gameObject.SetActive(false);
		}
	}
}

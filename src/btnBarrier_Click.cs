using UnityEngine;

public class btnBarrier_Click : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        // Acts only when this script sits on the object named btnBarrier.
        if (name == "btnBarrier") {
            GameObject barrier = GameObject.Find("barrier");
            barrier.GetComponent<Animator>().Play("Run");

            GameObject keo_barie = GameObject.Find("keo_barie");
            keo_barie.GetComponent<AudioSource>().Play();

        }
    }
}

/*
 * When the collider named "TRAIN_1" enters this trigger, it enables btnBarrier's collider so the
 * button can receive clicks, and plays the audio on khi_gap_barie_can_duong.
 */
using UnityEngine;

public class StopTrain : MonoBehaviour {

	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D other) {
        if(other.name == "TRAIN_1")
        {
            GameObject btnBarrier = GameObject.Find("btnBarrier");
            btnBarrier.GetComponent<Collider2D>().enabled = true;

            GameObject khi_gap_barie_can_duong = GameObject.Find("khi_gap_barie_can_duong");
            khi_gap_barie_can_duong.GetComponent<AudioSource>().Play();
        }
        
    }
}

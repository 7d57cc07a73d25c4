/*
 * Reacts to a collider named "barrier_2_0" entering this trigger: it moves dark_light to a fixed
 * local position, plays the sound on sau_khi_keo_barie_xuong, and starts Complete, which waits one
 * second, tweens hooter and control_panel to fixed positions over one second each, and sets num1
 * to unit scale.
 */
using UnityEngine;
using System.Collections;

public class Barrier : MonoBehaviour {

    SimpleAI2D TRAIN_1;
    GameObject Target_4;

    bool a = false;
  
    void Start () {
        Target_4 = GameObject.Find("Target_4");
        TRAIN_1 = GameObject.Find("TRAIN_1").GetComponent<SimpleAI2D>();
        // Gives TRAIN_1's SimpleAI2D the Target_4 transform as its Player; both objects must exist
        // by name when Start runs, or a lookup yields null and this line throws.
        TRAIN_1.Player = Target_4.transform;

    }
	
	void Update () {
	
	}
    void OnTriggerEnter2D(Collider2D other) {
        if(other.name == "barrier_2_0")
        {
            StartCoroutine(Complete());
            GameObject dark_light = GameObject.Find("dark_light");
            dark_light.transform.localPosition = new Vector3(0,0.845f, 0);
            sau_khi_keo_barie_xuong();
        }
    }
    IEnumerator Complete()
    {
        //Wait 1 sec
        yield return new WaitForSeconds(1f);
        
        //move hooter to top right
        GameObject hooter = GameObject.Find("hooter");
        iTween.MoveTo(hooter, iTween.Hash("position",new Vector3(4.85f,5.62f,0),"time",1.0f,"easeType",iTween.EaseType.linear));

        //move control_panel
        GameObject control_panel = GameObject.Find("control_panel");
        iTween.MoveTo(control_panel, iTween.Hash("position", new Vector3(0, -4.43f, 0), "time", 1.0f, "easeType", iTween.EaseType.linear));

        GameObject num1 = GameObject.Find("num1");
        num1.transform.localScale = new Vector3(1, 1, 1);
        
    }
    void sau_khi_keo_barie_xuong()
    {
        GameObject sau_khi_keo_barie_xuong = GameObject.Find("sau_khi_keo_barie_xuong");
        sau_khi_keo_barie_xuong.GetComponent<AudioSource>().Play();
    }
}

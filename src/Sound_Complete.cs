using UnityEngine;

/// <summary>
/// Plays the challenge-complete sound and then the track-finished sound when the object named TR1
/// enters this trigger.
/// </summary>
public class Sound_Complete : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    // Sound Hoan thanh thu thach
	private void OnTriggerStay2D(Collider2D other)
	{
		if (other.name == "TR1") 
		{
            // Sound Hoan thanh thu thach
            Invoke("Sound_Comp", 0.5f);
            // Turning the collider off stops later OnTriggerStay2D calls, so the sounds are not
            // queued again every physics step.
            GetComponent<Collider2D>().enabled = false;

            // Sound Khi xep duong ray xong
            Invoke("Sound", 2.5f);
        }
	}

    /// <summary>
    /// Called by name through Invoke, so renaming this method stops the sound without any compile
    /// error. The delays make the two sounds start 2 seconds apart.
    /// </summary>
    void Sound_Comp()
    {
        // GameObject.Find only finds active objects, so the sound object must be active and have
        // this exact name.
        GameObject So_comp = GameObject.Find("hoan_thanh_thu_thach");
        So_comp.GetComponent<AudioSource>().Play();
    }

    void Sound()
    {
        GameObject So_Finish = GameObject.Find("sau_khi_xep_duong_ray_xong");
        So_Finish.GetComponent<AudioSource>().Play();
    }
}

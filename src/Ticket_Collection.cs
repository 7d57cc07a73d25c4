/*
 * When a collider named passenger_coll enters, it is disabled, its parent plays Stop, and a
 * BoxCollider2D is added to the ticket so Passenger's click handler can receive it. In Product and
 * Passenger, sp_black is shown and, 0.5s later, this object takes the Drake_3 sprite at unit
 * scale, rau moves and the ticket plays ticket_2.
 */
using UnityEngine;
using System.Collections;

public class Ticket_Collection : MonoBehaviour {

	public GameObject ticket;

	public Sprite Drake_3;
	// Use this for initialization
	void Start () 
	{
		ticket= GameObject.Find("Obj_3").transform.FindChild("ticket").gameObject;

    }

	void Update() {

	}
	
	void OnTriggerEnter2D (Collider2D other) 
	{
		if(other.name=="passenger_coll")
		{
			other.GetComponent<Collider2D>().enabled=false;
			other.transform.parent.GetComponent<Animator>().Play("Stop");

			// A new BoxCollider2D is added on every arrival, since nothing here checks for an
			// existing one.
			ticket.gameObject.AddComponent<BoxCollider2D>();

			if(Application.loadedLevelName=="Product"||Application.loadedLevelName=="Passenger")
			{
				StartCoroutine(Ticket());

				GameObject sp_black = GameObject.Find("Station").transform.FindChild("sp_black").gameObject;
				sp_black.SetActive(true);

			}

			

			GameObject buoc_chan = GameObject.Find("buoc_chan");

			//Neu A/Udio Dang play thi tat no i.
			if(buoc_chan.GetComponent<AudioSource>().isPlaying)
			{
				// Disabling the component rather than stopping the clip lets Passenger turn it
				// back on with the next btnAlice click.
				buoc_chan.GetComponent<AudioSource>().enabled=false;
			}

			

		}
	}

	IEnumerator Ticket()
	{
		
		
        yield return new WaitForSeconds(0.5f);
		
		this.gameObject.GetComponent<SpriteRenderer>().sprite= Drake_3;

	    this.transform.localScale=new Vector3(1f,1f,1f);
		GameObject rau=GameObject.Find("rau");
		rau.transform.localPosition=new Vector3(0.103f,0.027f,0f);
	

		ticket.GetComponent<Animator>().Play("ticket_2");
		
	}
}

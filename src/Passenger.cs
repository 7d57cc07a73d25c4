/*
 * Runs the ticket and boarding sequence in the Product and Passenger scenes. Start hides
 * characters by scaling them to zero, according to how many of checkTransplant's b_train2_2,
 * b_train3_2 and b_train4_2 flags are set. When TRAIN_1 enters, the train's target is cleared,
 * btnAlice becomes clickable and a sound plays 0.5s later. Clicking btnAlice runs its parent to a
 * fixed point. Each ticket click raises count_pass, which enables the next character's collider in
 * a fixed order.
 */
using UnityEngine;
using System.Collections;

public class Passenger : MonoBehaviour 
{
	GameObject Alice;
	GameObject Candice;
	GameObject Drake;

	SimpleAI2D _TRAIN_1;

	public Sprite Drake_2;
	private int count_pass;

    
	void Start() 
	{
		Alice= GameObject.Find("Obj_3").transform.FindChild("Alice").gameObject;
		Candice= GameObject.Find("Obj_3").transform.FindChild("Candice").gameObject;
		Drake= GameObject.Find("Obj_3").transform.FindChild("Drake").gameObject;
		

		_TRAIN_1= GameObject.Find("TRAIN_1").GetComponent<SimpleAI2D>();

		count_pass=0;

		// With all three flags set, nothing is hidden; with none set, no branch matches either, so
		// every character stays visible.
		if(checkTransplant.b_train2_2 && checkTransplant.b_train3_2 && checkTransplant.b_train4_2)
		{
			//Khong Ai can ve nao
		}
		else if(checkTransplant.b_train2_2 && !checkTransplant.b_train3_2 && !checkTransplant.b_train4_2
			||!checkTransplant.b_train2_2 && checkTransplant.b_train3_2 && !checkTransplant.b_train4_2
			||!checkTransplant.b_train2_2 && !checkTransplant.b_train3_2 && checkTransplant.b_train4_2)
		{
			T_One();
		}
		else if(checkTransplant.b_train2_2 && checkTransplant.b_train3_2
		||checkTransplant.b_train2_2 && checkTransplant.b_train4_2
		||checkTransplant.b_train3_2 && checkTransplant.b_train4_2)
		{
			T_Two();
		}
    }

	/// <summary>
	/// Exactly one flag set: two characters are hidden, char_1 and char_2 in Product or char_3 and
	/// char_4 in Passenger. Scale zero hides them but leaves them active, and in any other scene
	/// nothing changes.
	/// </summary>
	void T_One()
	{
		if(Application.loadedLevelName=="Product")
		{
			GameObject char_2= GameObject.Find("Obj_3").transform.FindChild("char_2").gameObject;
			char_2.transform.localScale =  new Vector3(0f,0f,0f);

			
			GameObject char_1= GameObject.Find("Obj_3").transform.FindChild("char_1").gameObject;
			char_1.transform.localScale =  new Vector3(0f,0f,0f);
			
		}
		if(Application.loadedLevelName=="Passenger")
		{
		
			GameObject char_3= GameObject.Find("Obj_3").transform.FindChild("char_3").gameObject;
			char_3.transform.localScale =  new Vector3(0f,0f,0f);

			GameObject char_4= GameObject.Find("Obj_3").transform.FindChild("char_4").gameObject;
			char_4.transform.localScale =  new Vector3(0f,0f,0f);
		}
	}

	/// <summary>
	/// Two flags set: only the last character of each scene's chain is hidden, char_1 in Product or
	/// char_4 in Passenger.
	/// </summary>
	void T_Two()
	{
		if(Application.loadedLevelName=="Product")
		{
			
			GameObject char_1= GameObject.Find("Obj_3").transform.FindChild("char_1").gameObject;
			char_1.transform.localScale =  new Vector3(0f,0f,0f);
		}
		if(Application.loadedLevelName=="Passenger")
		{
			
			GameObject char_4= GameObject.Find("Obj_3").transform.FindChild("char_4").gameObject;
			char_4.transform.localScale =  new Vector3(0f,0f,0f);
		}

	}

	void Update() 
	{

	}
	void OnTriggerEnter2D (Collider2D other) 
	{
		
		if(other.name=="TRAIN_1")
		{
			// Turning off this trigger makes the stop happen once per scene load.
			this.GetComponent<Collider2D>().enabled=false;
			GameObject btnAlice = GameObject.Find("btnAlice");
			btnAlice.GetComponent<Collider2D>().enabled=true;

			// Clearing Player is how these scripts halt TRAIN_1, as Ore does when a car arrives;
			// other scripts assign a target transform to move it again.
			_TRAIN_1.Player=null;
			other.gameObject.GetComponent<AudioSource>().enabled=false;
			
			
			StartCoroutine(khi_gap_khach_hang_A());

		}
		
	}


	/// <summary>
	/// The component sits on several objects, and each branch acts only on its own object name,
	/// btnAlice or ticket.
	/// </summary>
	void OnMouseDown()
	{
		if(this.name=="btnAlice")
		{
			this.GetComponent<Collider2D>().enabled=false;


            // Both branches are identical: the button's parent plays Run and moves linearly to
            // (-1.692, 0.41, 0) over 2 seconds.
            if (Application.loadedLevelName == "Passenger")
            {
                this.transform.parent.gameObject.GetComponent<Animator>().Play("Run");
                iTween.MoveTo(this.transform.parent.gameObject, iTween.Hash("position", new Vector3(-1.692f, 0.41f, 0f), "time", 2, "easeType", iTween.EaseType.linear));


            }
            else
            {
                this.transform.parent.gameObject.GetComponent<Animator>().Play("Run");
                iTween.MoveTo(this.transform.parent.gameObject, iTween.Hash("position", new Vector3(-1.692f, 0.41f, 0f), "time", 2, "easeType", iTween.EaseType.linear));
            }
            
			GameObject buoc_chan = GameObject.Find("buoc_chan");  
			// Ticket_Collection disables this AudioSource again if it is still playing when the
			// character reaches passenger_coll.
			buoc_chan.GetComponent<AudioSource>().enabled=true;
			

		}

		if(this.name=="ticket")
		{
			
			this.GetComponent<Collider2D>().enabled=false;
			
			Xe_Ve();

			// count_pass belongs to the ticket's own instance and starts at 0, so in Passenger the
			// first click enables Candice, the second char_3 and the third char_4; in other scenes
			// it is Alice, char_2, then char_1.
			count_pass++;

			
			GameObject ticket= GameObject.Find("Obj_3").transform.FindChild("ticket").gameObject;
			ticket.GetComponent<Animator>().Play("ticket_3");
			Drake.GetComponent<SpriteRenderer>().sprite=Drake_2;
			Drake.transform.localScale =  new Vector3(1.1f,1.1f,1f);

			GameObject rau=GameObject.Find("rau");
			rau.transform.localPosition=new Vector3(0f,0f,0f);


			if(Application.loadedLevelName=="Passenger")
			{
				if(count_pass==1)
				{
					Candice.GetComponent<Animator>().Play("Idle");
					Candice.GetComponent<Collider2D>().enabled=true;

				}

				if(count_pass==2)
				{
					
					GameObject char_3= GameObject.Find("Obj_3").transform.FindChild("char_3").gameObject;
					char_3.GetComponent<Collider2D>().enabled=true;
				}

				if(count_pass==3)
				{
					
					GameObject char_4= GameObject.Find("Obj_3").transform.FindChild("char_4").gameObject;
					char_4.GetComponent<Collider2D>().enabled=true;
				}
			}
			else
			{
				if(count_pass==1)
				{
					Alice.GetComponent<Animator>().Play("Idle");
					Alice.GetComponent<Collider2D>().enabled=true;

				}

				if(count_pass==2)
				{
					GameObject char_2= GameObject.Find("Obj_3").transform.FindChild("char_2").gameObject;
					char_2.GetComponent<Collider2D>().enabled=true;
				}

				if(count_pass==3)
				{
					
					GameObject char_1= GameObject.Find("Obj_3").transform.FindChild("char_1").gameObject;
					char_1.GetComponent<Collider2D>().enabled=true;
				}
			}
			
			
		
			// SP_Black hides sp_black after 2s and then re-enables this collider 1s later, so the
			// ticket cannot be clicked again for 3 seconds.
			Invoke("SP_Black", 2f);

		}
	}

	void SP_Black()
	{
		GameObject sp_black = GameObject.Find("Station").transform.FindChild("sp_black").gameObject;
		sp_black.SetActive(false);

		Invoke("Set_Collider2D_Ticket",1f);
	}

	void Set_Collider2D_Ticket()
	{
		this.GetComponent<Collider2D>().enabled=true;

	}

	/// <summary>
	/// Plays xe_ve at once, then after 0.5s a second sound: sau_khi_xe_ve_B in Product,
	/// sau_khi_xe_ve_A in any other scene.
	/// </summary>
	void Xe_Ve()
	{
		GameObject xe_ve=GameObject.Find("xe_ve");
		xe_ve.GetComponent<AudioSource>().Play();
		if(Application.loadedLevelName=="Product")
		{
			StartCoroutine(Sau_Khi_Xe_Ve_B());
		}
		else
		{
			StartCoroutine(Sau_Khi_Xe_Ve_A());
		}


	}
	IEnumerator Sau_Khi_Xe_Ve_B()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject sau_khi_xe_ve_B=GameObject.Find("sau_khi_xe_ve_B");
		sau_khi_xe_ve_B.GetComponent<AudioSource>().Play();
	}


	IEnumerator Sau_Khi_Xe_Ve_A()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject sau_khi_xe_ve_A=GameObject.Find("sau_khi_xe_ve_A");
		sau_khi_xe_ve_A.GetComponent<AudioSource>().Play();
	}


	IEnumerator khi_gap_khach_hang_A()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject khi_gap_khach_hang_A=GameObject.Find("khi_gap_khach_hang_A");
		khi_gap_khach_hang_A.GetComponent<AudioSource>().Play();
		
	}



   




}

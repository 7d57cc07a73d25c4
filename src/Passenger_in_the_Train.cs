/*
 * Seats passengers in a car. A collider whose name matches an entry in listPass shows that entry,
 * hides the arriving object, disables this car's trigger, plays two sounds and adds to the static
 * i_count_pass_complete. The count that ends the stage equals the number of checkTransplant
 * b_train flags set: 3, 1 or 2. Reaching it moves hooter and control_panel, resets the count and
 * calls Lighter. The seated name then unlocks the next character's child collider: in Product,
 * Alice unlocks char_2 and char_2 unlocks char_1; in Passenger, Candice unlocks char_3 and char_3
 * unlocks char_4.
 */
using UnityEngine;
using System.Collections;

public class Passenger_in_the_Train : MonoBehaviour 
{
public GameObject[] listPass;



/// <summary>
/// Static, so every car's instance adds to one shared total, which is cleared only when the
/// required count is reached.
/// </summary>
public static int i_count_pass_complete;

    void Start() 
	{

    }

	void Update()
	{
       
	}

    void OnTriggerEnter2D (Collider2D other) 
	{
		foreach(GameObject ob in listPass)
		{
			// Matching is by name only, so each seated object in listPass must share its name with
			// the character that walks in.
			if(other.name==ob.name)
			{
				ob.SetActive(true);
				other.gameObject.SetActive(false);

				// With its trigger off, the car takes no further passengers.
				this.gameObject.GetComponent<Collider2D>().enabled=false;

				Sounds();

				i_count_pass_complete++;

				// For example, with only b_train3_2 set the middle branch needs 1, so the first
				// seated passenger finishes the stage; with no flag set no branch matches and the
				// count just keeps rising.
				if(checkTransplant.b_train2_2 && checkTransplant.b_train3_2 && checkTransplant.b_train4_2)
				{
					if(i_count_pass_complete==3)
					{
						GameObject hooter = GameObject.Find("hooter");
						iTween.MoveTo (hooter, iTween.Hash( "position", new Vector3 (4.85f,5.62f,0f), "time", 1f,  "easeType", iTween.EaseType.linear));
						
						
						GameObject control_panel = GameObject.Find("control_panel");
						iTween.MoveTo (control_panel, iTween.Hash( "position", new Vector3 (0f,-4.43f,0f), "time", 1f,  "easeType", iTween.EaseType.linear));

						i_count_pass_complete=0;

						Lighter();

					}
				}
				else if(checkTransplant.b_train2_2 && !checkTransplant.b_train3_2 && !checkTransplant.b_train4_2
				|| !checkTransplant.b_train2_2 && checkTransplant.b_train3_2 && !checkTransplant.b_train4_2
				|| !checkTransplant.b_train2_2 && !checkTransplant.b_train3_2 && checkTransplant.b_train4_2)
				{
					if(i_count_pass_complete==1)
					{
						GameObject hooter = GameObject.Find("hooter");
						iTween.MoveTo (hooter, iTween.Hash( "position", new Vector3 (4.85f,5.62f,0f), "time", 1f,  "easeType", iTween.EaseType.linear));
						
						
						GameObject control_panel = GameObject.Find("control_panel");
						iTween.MoveTo (control_panel, iTween.Hash( "position", new Vector3 (0f,-4.43f,0f), "time", 1f,  "easeType", iTween.EaseType.linear));

						i_count_pass_complete=0;

						Lighter();
					}
				}

				else if(checkTransplant.b_train2_2 && checkTransplant.b_train3_2
				|| checkTransplant.b_train2_2 && checkTransplant.b_train4_2
				|| checkTransplant.b_train3_2 && checkTransplant.b_train4_2)
				{
					if(i_count_pass_complete==2)
					{
						GameObject hooter = GameObject.Find("hooter");
						iTween.MoveTo (hooter, iTween.Hash( "position", new Vector3 (4.85f,5.62f,0f), "time", 1f,  "easeType", iTween.EaseType.linear));
						
						
						GameObject control_panel = GameObject.Find("control_panel");
						iTween.MoveTo (control_panel, iTween.Hash( "position", new Vector3 (0f,-4.43f,0f), "time", 1f,  "easeType", iTween.EaseType.linear));

						i_count_pass_complete=0;

						Lighter();

					}
				}


				if(Application.loadedLevelName=="Product")
				{
					if(other.name=="Alice")
					{
						GameObject char_2= GameObject.Find("char_2");
						// GetChild(0) is the child holding the collider to enable; GameObject.Find
						// locates char_2 only while it is active.
						char_2.transform.GetChild(0).GetComponent<Collider2D>().enabled=true;
					}

					if(other.name=="char_2")
					{
						GameObject char_1= GameObject.Find("char_1");
						char_1.transform.GetChild(0).GetComponent<Collider2D>().enabled=true;
					}
					

				}
				if(Application.loadedLevelName=="Passenger")
				{
					if(other.name=="Candice")
					{
						GameObject char_3= GameObject.Find("char_3");
						char_3.transform.GetChild(0).GetComponent<Collider2D>().enabled=true;
					}

					if(other.name=="char_3")
					{
						GameObject char_4= GameObject.Find("char_4");
						char_4.transform.GetChild(0).GetComponent<Collider2D>().enabled=true;
					}

				}

				
				
			}
		}
		
	}

	void Next_Person()
	{
		
	}

	/// <summary>
	/// Plays cho_khach_vao_tau immediately, and sau_khi_cho_khach_vao_toa_tau 0.5s later through
	/// the coroutine.
	/// </summary>
	void Sounds()
	{
		
		GameObject cho_khach_vao_tau=GameObject.Find("cho_khach_vao_tau");
		cho_khach_vao_tau.GetComponent<AudioSource>().Play();
		
		StartCoroutine(Sau_Khi_Cho_Khach_Len_Tau());


	}

	IEnumerator Sau_Khi_Cho_Khach_Len_Tau()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject sau_khi_cho_khach_vao_toa_tau=GameObject.Find("sau_khi_cho_khach_vao_toa_tau");
		sau_khi_cho_khach_vao_toa_tau.GetComponent<AudioSource>().Play();

	}

	/// <summary>
	/// Applies the same dark_light position and num1 scale as Ore_in_the_Train's Complete does when
	/// its count reaches zero.
	/// </summary>
	void Lighter()
	{
		GameObject dark_light = GameObject.Find("dark_light");
		dark_light.transform.localPosition =  new Vector3(0f,0.845f,0f);

		GameObject num1= GameObject.Find("num1");
		num1.transform.localScale =  new Vector3(1f,1f,1f);
	}

}

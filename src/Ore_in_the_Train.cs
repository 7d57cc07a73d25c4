/*
 * Handles coal landing in a car. When coal_1 enters, this trigger is disabled, btnTrucks is
 * hidden, Ore.i_countTrain4 is decremented, and a static flag records the filled car by its
 * grandparent's name. After 0.3s the listCoal pieces appear, and a sound follows 0.5s later. One
 * second after contact, Complete checks the remaining count: at zero it disables the truck and
 * obj_2 collisions, moves hooter and control_panel to fixed positions, enables obj_3_Collision and
 * shows num1 and dark_light. Otherwise it sends TRAIN_1 to Target_3 for the next car.
 */
using UnityEngine;
using System.Collections;

public class Ore_in_the_Train : MonoBehaviour 
{
public GameObject[] listCoal;
SimpleAI2D TRAIN_1;
public  static int i_ore_1;
public  static int i_ore_2;
public  static int i_ore_3;
    
    void Start()
	{
		TRAIN_1= GameObject.Find("TRAIN_1").GetComponent<SimpleAI2D>();
    }

	void Update()
	{
       
		

    }

    void OnTriggerEnter2D (Collider2D other) 
	{
        if(other.name=="coal_1")
		{
            // Disabling this collider before anything else keeps a second coal_1 contact from
            // decrementing the shared count again.
            this.GetComponent<Collider2D>().enabled=false;
			
					StartCoroutine(SetActive_Coal());
			
            

            GameObject btnTrucks = GameObject.Find("btnTrucks");
			btnTrucks.SetActive(false);


			Ore.i_countTrain4--;
			StartCoroutine(Complete());


			// The values 1, 2 and 3 mark TRAIN_2, TRAIN_3 and TRAIN_4; these statics are not reset
			// in this class, so they persist across scenes.
			if(this.transform.parent.parent.name=="TRAIN_2")
			{
				i_ore_1=1;
			}
			if(this.transform.parent.parent.name=="TRAIN_3")
			{
				i_ore_2=2;
			}

			if(this.transform.parent.parent.name=="TRAIN_4")
			{
				i_ore_3=3;
			}

		}
    }
		

	IEnumerator Complete()
	{
		
		
		yield return new WaitForSeconds(1f);
		// For example, with three active train_4 cars counted at Start, the count reaches 0 only
		// after the third fill, so only that car's Complete takes this branch.
		if(Ore.i_countTrain4<=0)
		{
			
			
			GameObject trucks = GameObject.Find("trucks");
			GameObject trucks_collision = trucks.transform.FindChild("trucks_collision").gameObject;
			trucks_collision.GetComponent<Collider2D>().enabled=false;

			GameObject hooter = GameObject.Find("hooter");
			iTween.MoveTo (hooter, iTween.Hash( "position", new Vector3 (4.85f,5.62f,0f), "time", 1f,  "easeType", iTween.EaseType.linear));


			GameObject control_panel = GameObject.Find("control_panel");
			iTween.MoveTo (control_panel, iTween.Hash( "position", new Vector3 (0f,-4.43f,0f), "time", 1f,  "easeType", iTween.EaseType.linear));

			
			
			GameObject obj_2_Collision = GameObject.Find("obj_2_Collision");
			obj_2_Collision.GetComponent<Collider2D>().enabled=false;

			GameObject obj_3_Collision = GameObject.Find("obj_3_Collision");
			obj_3_Collision.GetComponent<Collider2D>().enabled=true;

			GameObject num1= GameObject.Find("num1");
			num1.transform.localScale =  new Vector3(1f,1f,1f);

			GameObject dark_light = GameObject.Find("dark_light");
			dark_light.transform.localPosition =  new Vector3(0f,0.845f,0f);
			

		}
		else
		{
			GameObject Target_3 = GameObject.Find("Target_3");
			TRAIN_1.Player=Target_3.transform;
		}
		
	}

	IEnumerator SetActive_Coal()
	{
		
		
		yield return new WaitForSeconds(0.3f);

		foreach(GameObject coal in listCoal)
		{
			 
			 coal.SetActive(true);
			 
		}StartCoroutine(Sau_Khi_Do_Than());
		
	}

	IEnumerator Sau_Khi_Do_Than()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject sau_khi_do_than_vao_toa=GameObject.Find("sau_khi_do_than_vao_toa");
		sau_khi_do_than_vao_toa.GetComponent<AudioSource>().Play();

	}

}

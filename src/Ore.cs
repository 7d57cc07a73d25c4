/*
 * Handles a train_4 car reaching the coal stop and the button that empties the trucks. Start adds
 * the number of active objects in listTrain4 to the static i_countTrain4, which Ore_in_the_Train
 * decrements as cars are filled. A car's arrival clears TRAIN_1's Player, disables that car's
 * collider, shows btnTrucks and scales up coal_up.
 */
using UnityEngine;

public class Ore : MonoBehaviour 
{
	public SimpleAI2D TRAIN_1;
	public GameObject[] listTrain4;
	/// <summary>
	/// Static, so every Ore instance's Start adds to one shared total that is never reset here.
	/// </summary>
	public static int i_countTrain4;

    void Start() 
	{
		TRAIN_1= GameObject.Find("TRAIN_1").GetComponent<SimpleAI2D>();
      
       Count_Train_4();
    }

    void Update() 
	{

	}

	void OnTriggerEnter2D (Collider2D other)
	{
		if(other.name=="train_4")
		{
			
			TRAIN_1.Player=null;


			other.gameObject.GetComponent<Collider2D>().enabled=false;
			
			GameObject btnTrucks = GameObject.Find("trucks").transform.FindChild("btnTrucks").gameObject;
			btnTrucks.SetActive(true);

			GameObject can_coal = GameObject.Find("coal_up");
			can_coal.transform.localScale =  new Vector3(0.9f,0.9f,1f);

			
			}
	}
		
	/// <summary>
	/// The same component handles the button: only the object named btnTrucks reacts to a click,
	/// playing trucks_2 and scheduling Coal_UP at 1s and Do_Than at 1.3s.
	/// </summary>
	void OnMouseDown()
	{
		if(this.name=="btnTrucks")
		{
			GameObject trucks = GameObject.Find("trucks");
			trucks.GetComponent<Animator>().Play("trucks_2");
			Invoke("Do_Than", 1.3f);

			Invoke("Coal_UP",1f);
		}
	
	}

	void Coal_UP()
	{
		GameObject coal_up=GameObject.Find("coal_up");
		coal_up.transform.localScale =  new Vector3(0.0001f,1f,1f);
	}

	void Do_Than()
	{
		GameObject do_than=GameObject.Find("do_than");
		do_than.GetComponent<AudioSource>().Play();
	}

	public void Count_Train_4()
	{
		foreach(GameObject ob in listTrain4)
		{
			
			if(ob.activeSelf)
			{
				i_countTrain4++;
				
			}
		}
	}


}

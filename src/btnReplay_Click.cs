/*
 * Clicking an object named btnReplay reloads Main, clears the static progress held by Run,
 * checkTransplant, Product_in_the_Train, Ore_in_the_Train and SpeedControl_2, and destroys
 * Music-tagged objects so none carry into the new run.
 */
using UnityEngine;

public class btnReplay_Click : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	 
	
	void OnMouseDown()
	{
		// Objects with any other name ignore the click.
		if(this.name == "btnReplay")
		{
			Run.b_finished = false;
			// LoadLevel takes effect after the current frame, so the resets below still run before
			// Main starts.
			Application.LoadLevel("Main");

			checkTransplant.b_train2_2 = false;
			checkTransplant.b_train2_3 = false;
			checkTransplant.b_train2_4 = false;
			checkTransplant.b_train2_5 = false;

			checkTransplant.b_train3_2 = false;
			checkTransplant.b_train3_3 = false;
			checkTransplant.b_train3_4 = false;
			checkTransplant.b_train3_5 = false;

			checkTransplant.b_train4_2 = false;
			checkTransplant.b_train4_3 = false;
			checkTransplant.b_train4_4 = false;
			checkTransplant.b_train4_5 = false;

			Product_in_the_Train.i_pro_2 = 0;
			Product_in_the_Train.i_pro_3 = 0;
			Product_in_the_Train.i_pro_4 = 0;

			Product_in_the_Train.i_t2_f1 = 0;
			Product_in_the_Train.i_t2_f2 = 0;
			Product_in_the_Train.i_t3_f1 = 0;
			Product_in_the_Train.i_t3_f2 = 0;
			Product_in_the_Train.i_t4_f1 = 0;
			Product_in_the_Train.i_t4_f2 = 0;

			Ore_in_the_Train.i_ore_1 = 0;
			Ore_in_the_Train.i_ore_2 = 0;
			Ore_in_the_Train.i_ore_3 = 0;

			SpeedControl_2.b_move_train = false;
			
			GameObject[] gameObjects;
			gameObjects = GameObject.FindObjectsOfType (typeof(GameObject)) as GameObject[];
			foreach (GameObject gameObject in gameObjects)
			{
				// Music objects kept by DontDestroyOnLoad in MoveMC.Awake would otherwise survive
				// the reload.
				if(gameObject.tag == "Music")
				{
					Destroy(gameObject);
				}
			}
			
		}
	}
}

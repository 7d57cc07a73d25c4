/*
 * When TRAIN_1 enters its trigger, clears the train's SimpleAI2D Player, turns off the colliders
 * of Passenger_1 and Passenger_2, and parents each Person-tagged object to TRAIN with a trigger
 * collider and Drag_Person. It then disables its own collider so this happens once.
 */
using UnityEngine;

public class Person_Down : MonoBehaviour
{
		
		SimpleAI2D _TRAIN_1;

		// Use this for initialization
		void Start ()
		{
				_TRAIN_1 = GameObject.Find ("TRAIN_1").GetComponent<SimpleAI2D> ();
		}
	
		// Update is called once per frame
		void Update ()
		{
		}
	
		void OnTriggerEnter2D (Collider2D other)
		{    
				if (other.name == "TRAIN_1") {
						setTarget ();

						GameObject[] gameObjects;
			
			
						// FindObjectsOfType returns only active objects, so inactive Person
						// objects are not reparented.
						gameObjects = GameObject.FindObjectsOfType (typeof(GameObject)) as GameObject[];

						foreach (GameObject gameObject in gameObjects)
						{
							if(gameObject.name == "Passenger_1" || gameObject.name == "Passenger_2"){
								gameObject.GetComponent<Collider2D>().enabled = false;
							}
							
							if(gameObject.tag == "Person"){
								gameObject.AddComponent<BoxCollider2D>();
								GameObject TRAIN = GameObject.Find ("TRAIN");
								gameObject.transform.parent = TRAIN.transform;
								gameObject.GetComponent<BoxCollider2D>().isTrigger = true;
								gameObject.AddComponent<Drag_Person>();
							}
						}

						GetComponent<Collider2D>().enabled = false;
				}
		}

		void setTarget ()
		{
				_TRAIN_1.Player = null;
		}
}

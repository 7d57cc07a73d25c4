using UnityEngine;

/// <summary>
/// Places this object at TRAIN_1's local position once, on start; it does not follow the train
/// afterwards.
/// </summary>
public class SetTarget : MonoBehaviour
{
		
		// Use this for initialization
		void Start ()
		{
				GameObject TRAIN_1 = GameObject.Find ("TRAIN_1");
				transform.localPosition = TRAIN_1.transform.localPosition;
		}
		
		// Update is called once per frame
		void Update ()
		{
		}
}

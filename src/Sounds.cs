/*
 * Plays tau_vao_ga 0.8 seconds after start, and when TRAIN_1 enters its trigger, silences the
 * train's own AudioSource and plays tau_dung.
 */
using UnityEngine;
using System.Collections;

public class Sounds : MonoBehaviour
{
		
		// Use this for initialization
		void Start ()
		{
				StartCoroutine (Sound_2 ());
		}
	
		IEnumerator Sound_2 ()
		{
				yield return new WaitForSeconds (0.8f);
				GameObject tau_vao_ga = GameObject.Find ("tau_vao_ga");
				tau_vao_ga.GetComponent<AudioSource> ().Play ();
		}
		
		
		// Update is called once per frame
		void Update ()
		{
		
		}
	
		void OnTriggerEnter2D (Collider2D other)
		{
				if (other.name == "TRAIN_1") {
						// The train's AudioSource is disabled here and not re-enabled in this
						// script.
						other.GetComponent<AudioSource> ().enabled = false;
						GameObject tau_dung = GameObject.Find ("tau_dung");
						tau_dung.GetComponent<AudioSource> ().Play ();
				}
		}
}

/*
 * Runs a meeting cutscene. Two seconds after start, Drake_0 is hidden and Drake_2 walks to a fixed
 * point over four seconds while Update grows it toward scale 1.5. When Drake_2 enters this
 * object's trigger, Shake hides both characters and shows shake_hands, whose animation states are
 * then scheduled with Invoke. Run.b_finished picks the branch: when false, the dialogue plays and
 * Transplant loads nine seconds later; when true, the button, finish sound and confetti appear
 * instead. Awake keeps a single Music-tagged object alive across scene loads.
 */
using UnityEngine;
using System.Collections;

public class MoveMC : MonoBehaviour
{

		/// <summary>
		/// Fixed end point of Drake_2's walk, set in Start.
		/// </summary>
		Vector3 targetPosition;
		GameObject Drake_2;
		GameObject Drake_0;
		GameObject shake_hands;
		GameObject Barry;
		/// <summary>
		/// Set by Move; while true, Update grows Drake_2 each frame.
		/// </summary>
		bool b_move;
		public GameObject Music;


		/// <summary>
		/// Walk duration in seconds handed to iTween.
		/// </summary>
		int lobTime = 4;

		GameObject MainCamera;
		bool b_zoomMC;
	

		// Use this for initialization
		void Start ()
		{
				targetPosition = new Vector3 (1.3f, -1.3f, 0);
				Drake_2 = GameObject.Find ("Drake_2");
				Drake_0 = GameObject.Find ("Drake_0");
				shake_hands = GameObject.Find ("shake_hands");
				Barry = GameObject.Find ("Barry");
				StartCoroutine (Move ());
				MainCamera = GameObject.Find ("Main Camera");
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Growth is deltaTime/6 per second on x and y, so from the 0.7 set in Move it
				// takes 0.8 × 6 = 4.8 seconds to reach the 1.5 cap, a little longer than the
				// 4-second walk.
				if (b_move) {
						if (Drake_2.transform.localScale.x >= 1.5f) {
								Drake_2.transform.localScale = new Vector3 (1.5f, 1.5f, 1f);
						} else {
								Drake_2.transform.localScale = new Vector3 (Drake_2.transform.localScale.x + Time.deltaTime / 6f,
						                                           Drake_2.transform.localScale.y + Time.deltaTime / 6f, 1f);
						}
				}

				//zoom
				if (MainCamera.GetComponent<Camera> ().orthographicSize <= 3.25f) {
						MainCamera.GetComponent<Camera> ().orthographicSize = 3.25f;
						b_zoomMC = false;
				} else {
						// Shrinks by 2 units per second until clamped above; a camera starting at
						// size 5, for example, reaches 3.25 after 0.875 seconds.
						MainCamera.GetComponent<Camera> ().orthographicSize -= Time.deltaTime * 2;
				}
		}
	
		IEnumerator Move ()
		{
				yield return new WaitForSeconds (2f);
				// Drake_0 is hidden by zero scale rather than deactivated.
				Drake_0.transform.localScale = new Vector3 (0f, 0f, 0f);
				Drake_2.transform.localScale = new Vector3 (0.7f, 0.7f, 1f);
				b_move = true;
				Drake_2.GetComponent<Animator> ().Play ("D2");
				// Linear move over lobTime seconds; footsteps are enabled at the same moment and
				// disabled again at the end of Shake.
				iTween.MoveTo (Drake_2, iTween.Hash (
			"position", targetPosition, 
			"time", lobTime, 
			"easeType", iTween.EaseType.linear));
		
				GameObject buoc_chan = GameObject.Find ("buoc_chan");
				buoc_chan.GetComponent<AudioSource> ().enabled = true;
		}

		void OnTriggerEnter2D (Collider2D other)
		{
				// Only Drake_2's collider starts the meeting.
				if (other.name == "Drake_2") {
						StartCoroutine (Shake ());
				}
		}
		
		IEnumerator Shake ()
		{
				yield return new WaitForSeconds (1f);
				Drake_2.GetComponent<Animator> ().Play ("D1");
				shake_hands.transform.localScale = new Vector2 (1.3f, 1.3f);
				Barry.transform.localScale = new Vector3 (0f, 0f, 0f);
				// From here, shake_hands stands in for both characters.
				Drake_2.SetActive (false);

				// Run.b_finished is set by Run.Finished after its 20-second run, so this picks the
				// ending variant.
				if (!Run.b_finished) {
						GetComponent<AudioSource> ().Play ();
						// Timeline from here: Default and Barry at 0.5 s, Drake at 2.5 s, Default
						// at 3.5 s, Barry at 4.3 s, Smile at 5 s, while Next_Scene loads
						// Transplant at 9 s.
						StartCoroutine (Next_Scene ());
						shake_hands.GetComponent<Animator> ().Play ("D_Said");
						Invoke ("Say_Default", 0.5f);
						Invoke ("Barry_Said", 0.5f);
						Invoke ("Drake_Said", 2.5f);
						Invoke ("Say_Default", 3.5f);
						Invoke ("Barry_Said", 4.3f);
						Invoke ("Smile", 5f);           
				} else {
			
						GameObject button = GameObject.Find ("button");
						button.transform.localScale = new Vector3 (1f, 1f, 1f);
				
						GameObject ve_dich = GameObject.Find ("ve_dich");
						ve_dich.GetComponent<AudioSource> ().Play ();
				
						// FindChild is used on the child because GameObject.Find does not return
						// inactive objects, and "tung hoa" is switched on just below.
						GameObject confetti = GameObject.Find ("Confetti").transform.FindChild ("tung hoa").gameObject;
						confetti.SetActive (true);

						//zoom
						b_zoomMC = true;

						Invoke ("Drake_Said", 0.2f);
						Invoke ("Say_Default", 1.8f);
				}
		
				// Footsteps are turned off on both branches.
				GameObject buoc_chan = GameObject.Find ("buoc_chan");
				buoc_chan.GetComponent<AudioSource> ().enabled = false;
		
		}
		
		/// <summary>
		/// These one-line helpers each play one Animator state on shake_hands, so Invoke can call
		/// them by name.
		/// </summary>
		void Say_Default ()
		{
				shake_hands.GetComponent<Animator> ().Play ("Default");
		}
		
		void Drake_Said ()
		{
				shake_hands.GetComponent<Animator> ().Play ("D_Said");
		}
		
		void Barry_Said ()
		{
				shake_hands.GetComponent<Animator> ().Play ("B_Said");
		}
		
		void Smile ()
		{
				shake_hands.GetComponent<Animator> ().Play ("Smile");
		}
	
		IEnumerator Next_Scene ()
		{
				yield return new WaitForSeconds (9f);        
				Application.LoadLevel ("Transplant");
				Awake ();
		}
	
		void Awake ()
		{
				// Reuses a Music-tagged object that an earlier scene kept; otherwise it
				// instantiates the Music prefab at this object's position. DontDestroyOnLoad then
				// keeps it through later loads, so each scene reuses the same one.
				GameObject objs = GameObject.FindGameObjectWithTag ("Music");
				
				if (!objs) {
						objs = Instantiate (Music, this.transform.position, Quaternion.identity) as GameObject;
				}
				DontDestroyOnLoad (objs);
		}
	
}

/*
 * Keeps a single Music object alive across scenes, instantiating the Music prefab if no object
 * tagged Music is found, and loads Station when btnPlay is clicked.
 */
using UnityEngine;

public class btnPlay_Click : MonoBehaviour {
	
		public GameObject	Music;
		

	
	void Start () {

		
	}

	

	void Update () {

	}

	void OnMouseDown()
	{
		if(this.name=="btnPlay")
		{
			// Awake runs again here, but it finds the existing tagged Music, so no second copy is
			// made.
			Awake();
			Application.LoadLevel("Station");
		}
	}

	void Awake() { 
		//Tim Obj Music
		GameObject _music = GameObject.FindGameObjectWithTag("Music");
		if(!_music) { //Neu khong kiem thay
			_music = Instantiate(Music,transform.position,Quaternion.identity) as GameObject;	//Tao Music
		}
		DontDestroyOnLoad(_music);
	}

}

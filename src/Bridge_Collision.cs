using UnityEngine;
using System.Collections;

/// <summary>
/// Counts placed bridge pieces; when it reaches 4 the bridge lifts and the crossing begins. The
/// count is static, so every piece's copy shares one total.
/// </summary>
public class Bridge_Collision : MonoBehaviour {
	
	/// <summary>
	/// Shared by all instances and reset to 0 in each Start, so one copy starting late would wipe
	/// pieces already counted.
	/// </summary>
	public static int i_count;
	SimpleAI2D Train;
	GameObject p0, p1, p2, p3, p4, p5, p6, p7;
	// Use this for initialization
	void Start () {
		i_count = 0;
		Train = GameObject.Find("TRAIN_1").GetComponent<SimpleAI2D>();
		
		//lay ve B1 cho cai cau ngan vao nhu gia tri ma minh can su dung. Trong iTween.Hash dau tien la vi tri they muon hinh di chuyen den, dau tien su dung bien de 
		// lay gioi han x y , sau do la thoi gian. Co the add them vao iTween. Hash vo so cac thu khac
		GameObject B1 = GameObject.Find("i_bridge");
		// Slides the bridge to y 0.93 over one second at the start of the scene.
		iTween.MoveTo(B1,iTween.Hash("position", new Vector3(0,0.93f,0),"time",1f,"easeType", iTween.EaseType.linear));
		// Waypoints 0 to 7 are looked up by child name under "waypoint"; a missing child throws
		// here.
		p0 = GameObject.Find("waypoint").transform.FindChild("0").gameObject;
		p1 = GameObject.Find("waypoint").transform.FindChild("1").gameObject;
		p2 = GameObject.Find("waypoint").transform.FindChild("2").gameObject;
		p3 = GameObject.Find("waypoint").transform.FindChild("3").gameObject;
		p4 = GameObject.Find("waypoint").transform.FindChild("4").gameObject;
		p5 = GameObject.Find("waypoint").transform.FindChild("5").gameObject;
		p6 = GameObject.Find("waypoint").transform.FindChild("6").gameObject;
		p7 = GameObject.Find("waypoint").transform.FindChild("7").gameObject;
		//lay ve doi tuong Train_1 va tat AudioSource cua no
		GameObject Train1 = GameObject.Find("TRAIN_1");
		// Keeps the engine sound off until the lever sets a speed (SpeedControl_2 turns it back
		// on).
		Train1.GetComponent<AudioSource>().enabled = false;
		//sau 1 giay thi khi den doan xep cay cau
		StartCoroutine(khi_den_doan_xep_cay_cau());
	}
	
	/// <summary>
	/// Plays the intro voice one second after Start.
	/// </summary>
	IEnumerator khi_den_doan_xep_cay_cau()
	{
		yield return new WaitForSeconds(1);
		//Phat ra len noi dung khi di den doan chi cau ban xep
		GameObject khi_den_doan_xep_cay_cau = GameObject.Find("khi_den_doan_xep_cay_cau");
		khi_den_doan_xep_cay_cau.GetComponent<AudioSource>().Play();
	}
	// Update is called once per frame
	void Update () {

	}
	
	//Ham trigger
	void OnTriggerEnter2D (Collider2D other)
	{		
		//Neu name cua daytrigger va tragerParent co giong nhau
		if (other.name == transform.parent.name)
		{
			//Set them vao trong truong hop i_count
			i_count ++;
			//Set true doan Track do
			other.GetComponent<SpriteRenderer>().enabled = true;
			//Set object do bang false
			transform.parent.gameObject.SetActive(false);

			// Plays the piece-placed sound for every correct drop, including the fourth one.
			GameObject tha_doan_cau_xuong_song = GameObject.Find("tha_doan_cau_xuong_song");
			tha_doan_cau_xuong_song.GetComponent<AudioSource>().Play();

			//Neu i_count >= 4: higliht target xep cay cau xong
			if (i_count >= 4)
			{
				//lay gia tri cua target 3 y nghia Target 3 giup nhan dien lam nhay gia tri
				GameObject Target_3 = GameObject.Find("Target_3");
				//Cau xuong
				GameObject B2 = GameObject.Find("i_bridge");
				// Raises the bridge to y 6.55, the opposite of the move in Start.
				iTween.MoveTo(B2,iTween.Hash("position", new Vector3(0,6.55f,0),"time",1f,"easeType", iTween.EaseType.linear));
				//gan lai file Across_the_Bridge cho cac doi tuong (tat file FollowAI) va lam Complete nguoc lai
				Invoke("Mission_Complete",3f);
				Invoke("Sound_Complete_1",2.5f);
				Invoke("Sound_Complet_0",0.5f);
				Complete();
				//Cho i_count ve lai 0
				i_count = 0;
				//Light cua gia tri phong khanh du 
				GameObject dark_light = GameObject.Find("dark_light");
				// Moves dark_light to y 0.845 once the bridge is finished.
				dark_light.transform.localPosition = new Vector3(0,0.845f,0);
			}
		}
	}
	//sound thu thach
	void Sound_Complet_0()
	{
		GameObject hoan_thanh_thu_thach = GameObject.Find("hoan_thanh_thu_thach");
		hoan_thanh_thu_thach.GetComponent<AudioSource>().Play();
	}
	//sound sau khi top xep cay cau xong
	void Sound_Complete_1()
	{
		GameObject sau_khi_xep_cay_cau_xong = GameObject.Find("sau_khi_xep_cay_cau_xong");
		sau_khi_xep_cay_cau_xong.GetComponent<AudioSource>().Play();
	}
	//goi 2 object va di chuyen 2 object nay den vi tri nao do
	void Mission_Complete()
	{
		GameObject hooter = GameObject.Find("hooter");
		iTween.MoveTo(hooter,iTween.Hash("position", new Vector3(4.85f,5.62f,0),"time",1f,"easeType", iTween.EaseType.linear));
		GameObject control_panel = GameObject.Find("control_panel");
		iTween.MoveTo(control_panel,iTween.Hash("position", new Vector3(0,-4.43f,0),"time",1f,"easeType", iTween.EaseType.linear));
	}
	/// <summary>
	/// Switches every "TR" carriage and TRAIN_1 from following to Across_the_Bridge, then appends
	/// waypoints 0 to 7 in order. The list is appended to, not cleared, so a second call would add
	/// the points twice.
	/// </summary>
	void Complete()
	{
		//tim tat ca nhung object dang tung active o hierarchy
		foreach (GameObject g in FindObjectsOfType(typeof(GameObject)))
		{
			//kiem tra neu doi tuong activate cos tag bang "TR" thi
			if (g.tag == "TR")
			{
				//tat trong component file FollowAI
				g.GetComponent<FollowAI2D>().enabled = false;
				//mo trong component file Across_the_Bridge
				g.GetComponent<Across_the_Bridge>().enabled = true;
				//bat collider
				g.GetComponent<Collider2D>().enabled = true;
				//add waypoint
				g.GetComponent<Across_the_Bridge>()._wayPoint.Add(p0.transform);
				// Order matters: the carriages follow the points in the order they were added.
				g.GetComponent<Across_the_Bridge>()._wayPoint.Add(p1.transform);
				g.GetComponent<Across_the_Bridge>()._wayPoint.Add(p2.transform);
				g.GetComponent<Across_the_Bridge>()._wayPoint.Add(p3.transform);
				g.GetComponent<Across_the_Bridge>()._wayPoint.Add(p4.transform);
				g.GetComponent<Across_the_Bridge>()._wayPoint.Add(p5.transform);
				g.GetComponent<Across_the_Bridge>()._wayPoint.Add(p6.transform);
				g.GetComponent<Across_the_Bridge>()._wayPoint.Add(p7.transform);
				
			}
			// The engine is matched by name, not tag; it also gets its smoke child (child 0)
			// turned on and its Animator turned off.
			if ( g.name == "TRAIN_1")
			{
				//bat _smoke
				g.transform.GetChild(0).gameObject.SetActive(true);
				//tat o comonent simpleAI2d
				g.GetComponent<SimpleAI2D>().enabled = false;
				// moveTrain and SimpleAI2D are turned off so they don't move the engine at the
				// same time as Across_the_Bridge.
				g.GetComponent<moveTrain>().enabled = false;
				//bat o compenent across the bridge
				g.GetComponent<Across_the_Bridge>().enabled = true;
				//tat aniamtion
				g.GetComponent<Animator>().enabled = false;
				g.GetComponent<Across_the_Bridge>()._wayPoint.Add(p0.transform);
				g.GetComponent<Across_the_Bridge>()._wayPoint.Add(p1.transform);
				g.GetComponent<Across_the_Bridge>()._wayPoint.Add(p2.transform);
				g.GetComponent<Across_the_Bridge>()._wayPoint.Add(p3.transform);
				g.GetComponent<Across_the_Bridge>()._wayPoint.Add(p4.transform);
				g.GetComponent<Across_the_Bridge>()._wayPoint.Add(p5.transform);
				g.GetComponent<Across_the_Bridge>()._wayPoint.Add(p6.transform);
				g.GetComponent<Across_the_Bridge>()._wayPoint.Add(p7.transform);
			}
		}
	}
}

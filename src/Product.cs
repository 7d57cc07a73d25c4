using UnityEngine;
using System.Collections;

/// <summary>
/// Crane trigger for the loading stop. Counters are static, so they outlive the scene and stay
/// shared by every instance.
/// </summary>
public class Product : MonoBehaviour {

	private SimpleAI2D TRAIN_1; //vung doi xe de bac hang hoa

	private GameObject Target;

	private GameObject Hanger;
	private GameObject Cable;

	private GameObject rope_1;
	private GameObject rope_2;

	private GameObject product;
	private GameObject foods;

    public GameObject[] listTrain3;
    /// <summary>
    /// Number of active goods wagons still to load; it drops by one on each delivery.
    /// </summary>
    public static int i_countTrain3;

    public GameObject[] listTrain5;
	/// <summary>
	/// Goes up by two for each active food wagon, which matches the two food slots (Foods_1,
	/// Foods_2) that each take one away.
	/// </summary>
	public static int i_countTrain5;
    // Use this for initialization
    void Start () {
		TRAIN_1 = GameObject.Find ("TRAIN_1").GetComponent<SimpleAI2D> ();

		Target = GameObject.Find ("Target");

		Hanger = GameObject.Find ("hanger");
		Cable = GameObject.Find ("cable");
		rope_1 = GameObject.Find ("hanger").transform.FindChild ("rope_1").gameObject;
		rope_2 = GameObject.Find ("hanger").transform.FindChild ("rope_2").gameObject;
		
		product = GameObject.Find ("product");
		foods = GameObject.Find ("foods");

	}

    // Update is called once per frame
    void Update () {
	}


    /// <summary>
    /// Adds to the counters instead of resetting them, so calling it twice, or leftovers from an
    /// earlier scene, inflate the totals. checkLoading.Start calls it once, after Check_Active has
    /// set which wagons are active.
    /// </summary>
    public void Count_Train() {
        foreach (GameObject g in listTrain3)
        {
            if (g.activeSelf)
            {
                i_countTrain3 += 1;
            }
        }
        foreach (GameObject g in listTrain5)
        {
            if (g.activeSelf)
            {
                // Two per food wagon: one wagon with both slots filled goes from 2 to 0.
                i_countTrain5 += 2;
            }
        }
    }

	/// <summary>
	/// Clearing the follow target before the crane moves stops the train at this collider.
	/// Disabling the wagon's collider makes sure one wagon sets off the crane only once.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) //khi xe vao trong collider cua toa can hang hoa thi xe se dung lai sau do cau se di chuyen nguoc
	{
		if (other.name == "train_3" || other.name == "train_5") {
			setTarget();
			
			other.GetComponent<Collider2D>().enabled = false;

			if(other.name == "train_3"){
				Down_Merchandise();
			}

			else if(other.name == "train_5"){
				Down_Foods();
			}
			
			Sounds_Tha_Can_Xuong();
		}
	}

	void Sounds_Tha_Can_Xuong(){ // am thanh bat dau
		GameObject tha_can_cau = GameObject.Find ("tha_can_cau");

		tha_can_cau.GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// A null Player leaves SimpleAI2D with nothing to follow, so the train stays put until
	/// Complete or Set_Target gives it a target again.
	/// </summary>
	void setTarget() //de xe nhung khong the di chuyen toi target
	{
		TRAIN_1.Player = null;

	}

	void Complete(){ // de xe di chuyen toi target
			
			TRAIN_1.Player = Target.transform;
			
		
	}


	//1. di chuyen cau xuong luong hang

    void Down_Merchandise()
    { // cau di chuyen xuong vi tri hang hoa sau khi xe dung
        //button

		GameObject button = GameObject.Find ("button");
		GameObject btnProduct = button.transform.FindChild ("btnProduct").gameObject;

		btnProduct.SetActive (true);

        // Goods are hung on rope_2. rope_1 is only shown on the food path.
        rope_2.transform.localScale = new Vector3(1.1f, 1.1f, 1);
        iTween.MoveTo(Hanger, iTween.Hash("position", new Vector3(-3.9025f, -2.04f, 0), "time", 1.5f, "easeType", iTween.EaseType.linear));
        // The cable keeps stretching for 4s, longer than the 1.5s hanger move, so btnCrane appears
        // while the cable is still growing.
        iTween.ScaleTo(Cable, new Vector2(1, 2.25f), 4f);
        StartCoroutine(Product_SetActive());
    }

    System.Collections.IEnumerator Product_SetActive()
    {
        // Matches the 1.5s hanger tween, so the goods only show once the hanger has arrived.
        yield return new WaitForSeconds(1.5f); // delay method active gameobject child
        product.transform.localScale = new Vector2(1, 1);

		GameObject button = GameObject.Find ("button");
		GameObject btnCrane = button.transform.FindChild ("btnCrane").gameObject;

		btnCrane.SetActive (true);
    }

	void Down_Foods(){

		GameObject button = GameObject.Find ("button");
		GameObject btnFoods = button.transform.FindChild ("btnFoods").gameObject;

		btnFoods.SetActive (true);

		// The hanger drops lower for food (-2.66) than for goods (-2.04), with a longer cable
		// scale to match.
		iTween.MoveTo (Hanger, iTween.Hash ("position", new Vector3 (-3.9025f, -2.66f, 0), "time", 1.5f, "easeType", iTween.EaseType.linear));
		iTween.ScaleTo (Cable, new Vector3 (1, 2.75f, 0), 2.5f);
		StartCoroutine(Foods_SetActive());
	}


	System.Collections.IEnumerator Foods_SetActive()
	{
		yield return new WaitForSeconds(1.5f); // delay method active gameobject child
		foods.transform.localScale = new Vector2(1, 1);
		rope_1.transform.localScale = new Vector3(1.1f, 1.1f, 1);

		GameObject button = GameObject.Find ("button");
		GameObject btnCrane = button.transform.FindChild ("btnCrane").gameObject;

		btnCrane.SetActive (true);
	}

}

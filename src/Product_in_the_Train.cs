/*
 * Handles one loading slot inside a wagon; the wagon is found by the name of
 * transform.parent.parent. Products from listPro are registered when their collider leaves this
 * trigger, and foods from listFoods when they enter it. In both cases the matching object inside
 * the slot is switched on and the slot disables its own collider. It then hides the hanger's
 * children, lowers the matching static counter in Product and calls Complete. Complete either
 * brings in the control panel once both counters are at or below zero, or sends TRAIN_1 back to
 * Target_2 after 0.5 s. A static code records which item went into which wagon and food slot.
 */
using UnityEngine;
using System.Collections;

public class Product_in_the_Train : MonoBehaviour
{

    /// <summary>
    /// Objects inside this slot, one per loadable item; the entry whose name equals the collider's
    /// name is the one activated.
    /// </summary>
    public GameObject[] listPro;
    public GameObject[] listFoods;

    public SimpleAI2D TRAIN_1;
    public Product product;
    private GameObject Target_2;

    public SpeedControl SpeedControl;

    /// <summary>
    /// Product codes for TRAIN_2, TRAIN_3 and TRAIN_4: elephant is 1, animal_0 to animal_2 are 2 to
    /// 4, vehicle_0 to vehicle_3 are 5 to 8; static ints default to 0.
    /// </summary>
    public static int i_pro_2, i_pro_3, i_pro_4;

    /// <summary>
    /// Food codes by wagon (t2 to t4) and slot (f1 for Foods_1, f2 for Foods_2), where food_0 to
    /// food_4 map to 1 to 5.
    /// </summary>
    public static int i_t2_f1, i_t2_f2,
        i_t3_f1, i_t3_f2, i_t4_f1, i_t4_f2;

    // Use this for initialization
    void Start()
    {
        TRAIN_1 = GameObject.Find("TRAIN_1").GetComponent<SimpleAI2D>();
        Target_2 = GameObject.Find("Target_2");

        // product is only looked up in the Product scene; elsewhere it keeps the value assigned in
        // the Inspector.
        if (Application.loadedLevelName == "Product")
        {
            product = GameObject.Find("machine").transform.FindChild("collision").GetComponent<Product>();
        }

        SpeedControl = GameObject.Find("speed_controll").transform.FindChild("collision").GetComponent<SpeedControl>();

    }

    // Update is called once per frame
    void Update() { }
	  
   
    /// <summary>
    /// Products are registered on exit, unlike foods, which use OnTriggerEnter2D below.
    /// </summary>
    void OnTriggerExit2D(Collider2D other)
    {
        foreach (GameObject g in listPro)
        {
            if (other.name == g.name)
            {
                g.SetActive(true);
                // Disabling this slot's own collider keeps it from registering a second item.
                gameObject.GetComponent<Collider2D>().enabled = false;

                Hanger_SetActive();
				// Product.Count_Train adds 1 for each active entry of its listTrain3, and each
				// product load here takes one back.
				Product.i_countTrain3 -= 1;

                GameObject btnProduct = GameObject.Find("button").transform.FindChild("btnProduct").gameObject;
				btnProduct.SetActive(false);

                // Complete reads the counters, so they must already be lowered when it runs.
                Complete();

                StartCoroutine(sau_khi_cho_hang_len_toa());

				// am thanh
				if(transform.parent.parent.name == "TRAIN_2"){

					// A name outside these eight leaves i_pro_2 as it was.
					if(other.name == "elephant"){
						i_pro_2 = 1;
					}
					
					else if(other.name == "animal_0"){
						i_pro_2 = 2;
					}
					
					else if(other.name == "animal_1"){
						i_pro_2 = 3;
					}
					
					else if(other.name == "animal_2"){
						i_pro_2 = 4;
					}
					
					else if(other.name == "vehicle_0"){
						i_pro_2 = 5;
					}
					
					else if(other.name == "vehicle_1"){
						i_pro_2 = 6;
					}
					
					else if(other.name == "vehicle_2"){
						i_pro_2 = 7;
					}
					
					else if(other.name == "vehicle_3"){
						i_pro_2 = 8;
					}


				}

				else if(transform.parent.parent.name == "TRAIN_3"){

					if(other.name == "elephant"){
						i_pro_3 = 1;
					}
					
					else if(other.name == "animal_0"){
						i_pro_3 = 2;
					}
					
					else if(other.name == "animal_1"){
						i_pro_3 = 3;
					}
					
					else if(other.name == "animal_2"){
						i_pro_3 = 4;
					}
					
					else if(other.name == "vehicle_0"){
						i_pro_3 = 5;
					}
					
					else if(other.name == "vehicle_1"){
						i_pro_3 = 6;
					}
					
					else if(other.name == "vehicle_2"){
						i_pro_3 = 7;
					}
					
					else if(other.name == "vehicle_3"){
						i_pro_3 = 8;
					}


				}

				else if(transform.parent.parent.name == "TRAIN_4"){

					if(other.name == "elephant"){
						i_pro_4 = 1;
					}
					
					else if(other.name == "animal_0"){
						i_pro_4 = 2;
					}
					
					else if(other.name == "animal_1"){
						i_pro_4 = 3;
					}
					
					else if(other.name == "animal_2"){
						i_pro_4 = 4;
					}
					
					else if(other.name == "vehicle_0"){
						i_pro_4 = 5;
					}
					
					else if(other.name == "vehicle_1"){
						i_pro_4 = 6;
					}
					
					else if(other.name == "vehicle_2"){
						i_pro_4 = 7;
					}
					
					else if(other.name == "vehicle_3"){
						i_pro_4 = 8;
					}

				}
            }
        }

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        foreach (GameObject g in listFoods)
        {
            if (other.name == g.name)
            {
                g.SetActive(true);
                // As for products, the slot turns its own collider off after the first match.
                gameObject.GetComponent<Collider2D>().enabled = false;

                Hanger_SetActive();

                GameObject btnFoods = GameObject.Find("button").transform.FindChild("btnFoods").gameObject;
				btnFoods.SetActive(false);
                GameObject btnCrane = GameObject.Find("button").transform.FindChild("btnCrane").gameObject;
				btnCrane.SetActive(false);

				// Product.Count_Train adds 2 for each active entry of listTrain5, so each such
				// entry needs two food loads here, at 1 each, to bring the counter to 0.
				Product.i_countTrain5 -= 1;

                Complete();

				StartCoroutine(sau_khi_cho_hang_len_toa());

				// am thanh
				if(transform.parent.parent.name == "TRAIN_2"){
					
					// gameObject.name tells the two food slots apart, so two foods in one wagon
					// keep separate codes.
					if(gameObject.name == "Foods_1"){
						if(other.name == "food_0"){
							i_t2_f1 = 1;
						}
						
						else if(other.name == "food_1"){
							i_t2_f1 = 2;
						}
						
						else if(other.name == "food_2"){
							i_t2_f1 = 3;
						}
						
						else if(other.name == "food_3"){
							i_t2_f1 = 4;
						}

						else if(other.name == "food_4"){
							i_t2_f1 = 5;
						}

					}

					else if(gameObject.name == "Foods_2"){
						if(other.name == "food_0"){
							i_t2_f2 = 1;
						}
						
						else if(other.name == "food_1"){
							i_t2_f2 = 2;
						}
						
						else if(other.name == "food_2"){
							i_t2_f2 = 3;
						}
						
						else if(other.name == "food_3"){
							i_t2_f2 = 4;
						}
						
						else if(other.name == "food_4"){
							i_t2_f2 = 5;
						}
						
					}


				}
				
				// A plain if rather than else-if; the wagon names differ, so at most one of these
				// blocks runs.
				if(transform.parent.parent.name == "TRAIN_3"){
					
					if(gameObject.name == "Foods_1"){
						if(other.name == "food_0"){
							i_t3_f1 = 1;
						}
						
						else if(other.name == "food_1"){
							i_t3_f1 = 2;
						}
						
						else if(other.name == "food_2"){
							i_t3_f1 = 3;
						}
						
						else if(other.name == "food_3"){
							i_t3_f1 = 4;
						}
						
						else if(other.name == "food_4"){
							i_t3_f1 = 5;
						}
						
					}
					
					else if(gameObject.name == "Foods_2"){
						if(other.name == "food_0"){
							i_t3_f2 = 1;
						}
						
						else if(other.name == "food_1"){
							i_t3_f2 = 2;
						}
						
						else if(other.name == "food_2"){
							i_t3_f2 = 3;
						}
						
						else if(other.name == "food_3"){
							i_t3_f2 = 4;
						}
						
						else if(other.name == "food_4"){
							i_t3_f2 = 5;
						}
						
					}
					
					
				}

				if(transform.parent.parent.name == "TRAIN_4"){
					
					if(gameObject.name == "Foods_1"){
						if(other.name == "food_0"){
							i_t4_f1 = 1;
						}
						
						else if(other.name == "food_1"){
							i_t4_f1 = 2;
						}
						
						else if(other.name == "food_2"){
							i_t4_f1 = 3;
						}
						
						else if(other.name == "food_3"){
							i_t4_f1 = 4;
						}
						
						else if(other.name == "food_4"){
							i_t4_f1 = 5;
						}
						
					}
					
					else if(gameObject.name == "Foods_2"){
						if(other.name == "food_0"){
							i_t4_f2 = 1;
						}
						
						else if(other.name == "food_1"){
							i_t4_f2 = 2;
						}
						
						else if(other.name == "food_2"){
							i_t4_f2 = 3;
						}
						
						else if(other.name == "food_3"){
							i_t4_f2 = 4;
						}
						
						else if(other.name == "food_4"){
							i_t4_f2 = 5;
						}
						
					}
					
					
				}
            }
        }
    }
    /// <summary>
    /// Example: counters at 0 and 2 after a product load take the else branch, as do 0 and 1 after
    /// one food; after the second food they are 0 and 0 and the panel comes in. The local TRAIN_1
    /// is the GameObject under TRAIN handed to SpeedControl, not the SimpleAI2D field of the same
    /// name.
    /// </summary>
    private void Complete()
    {
		if (Product.i_countTrain3 <= 0 && Product.i_countTrain5 <= 0)
        {
            GameObject hooter = GameObject.Find("hooter");
            // Slides hooter to y 5.62 and control_panel to y -4.43 over 1 s;
            // Product_Complete.Reset_ControlPanel moves them back out.
            iTween.MoveTo(hooter, iTween.Hash("position", new Vector3(4.85f, 5.62f, 0), "time", 1.0f, "easeType", iTween.EaseType.linear));
		
            GameObject control_panel = GameObject.Find("control_panel");
            iTween.MoveTo(control_panel, iTween.Hash("position", new Vector3(0, -4.43f, 0), "time", 1.0f, "easeType", iTween.EaseType.linear));

            GameObject TRAIN_1 = GameObject.Find("TRAIN").transform.FindChild("TRAIN_1").gameObject;
            SpeedControl.TRAIN_1 = TRAIN_1;

            GameObject dark_light = GameObject.Find("dark_light");
            // dark_light y 0.845 and full-scale num1 are undone by
            // Product_Complete.Reset_Position_Train and Reset_ControlPanel.
            dark_light.transform.localPosition = new Vector3(0, 0.845f, 0);

            GameObject num1 = GameObject.Find("num1");
            num1.transform.localScale = new Vector3(1, 1, 1);

        }

        else
        {
            // Loads are still pending, so TRAIN_1 is pointed at Target_2 again after 0.5 s.
            StartCoroutine(Set_Target());
        }
    }

    /// <summary>
    /// Hides each direct child of hanger, including rope_1 and rope_2 that Product scales up, by
    /// zero scale; the children stay active.
    /// </summary>
    private void Hanger_SetActive()
    {
        GameObject hanger = GameObject.Find("hanger");

        foreach (Transform child in hanger.transform)
        {
            child.transform.localScale = new Vector3(0, 0, 0);
        }
    }

    IEnumerator Set_Target()
    {
        yield return new WaitForSeconds(0.5f);
        TRAIN_1.Player = Target_2.transform;
    }

	/// <summary>
	/// Plays the AudioSource on the object named sau_khi_cho_hang_len_toa 0.6 s after a load.
	/// </summary>
	System.Collections.IEnumerator sau_khi_cho_hang_len_toa()
    {
        yield return new WaitForSeconds(0.6f); // delay method active gameobject child
		GameObject sau_khi_cho_hang_len_toa = GameObject.Find ("sau_khi_cho_hang_len_toa");
		sau_khi_cho_hang_len_toa.GetComponent<AudioSource> ().Play ();
    }

}

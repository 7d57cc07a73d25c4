/*
 * Shows, on each of the wagons TRAIN_2 to TRAIN_4, only those load variants train_2 to train_5
 * whose checkTransplant flag is set, then has Product count what is active. Start caches the
 * twelve children, calls Check_Active and only then Product.Count_Train. The order matters because
 * Count_Train counts by activeSelf: called first, it would count the active states left in the
 * scene rather than those set from the flags.
 */
using UnityEngine;

public class checkLoading : MonoBehaviour
{
    /// <summary>
    /// Field trainW_K holds child train_K of wagon TRAIN_W and follows flag
    /// checkTransplant.b_trainW_K.
    /// </summary>
    GameObject train2_2;
    GameObject train2_3;
    GameObject train2_4;
    GameObject train2_5;


    GameObject train3_2;
    GameObject train3_3;
    GameObject train3_4;
    GameObject train3_5;

    GameObject train4_2;
    GameObject train4_3;
    GameObject train4_4;
    GameObject train4_5;

    public Product product;

	// Use this for initialization
	void Start () {

        // GameObject.Find only returns active objects, so each wagon must be active; FindChild
        // also reaches inactive children, so hidden variants can be switched on again.
        train2_2 = GameObject.Find("TRAIN_2").transform.FindChild("train_2").gameObject;
        train2_3 = GameObject.Find("TRAIN_2").transform.FindChild("train_3").gameObject;
        train2_4 = GameObject.Find("TRAIN_2").transform.FindChild("train_4").gameObject;
        train2_5 = GameObject.Find("TRAIN_2").transform.FindChild("train_5").gameObject;

        train3_2 = GameObject.Find("TRAIN_3").transform.FindChild("train_2").gameObject;
        train3_3 = GameObject.Find("TRAIN_3").transform.FindChild("train_3").gameObject;
        train3_4 = GameObject.Find("TRAIN_3").transform.FindChild("train_4").gameObject;
        train3_5 = GameObject.Find("TRAIN_3").transform.FindChild("train_5").gameObject;

        train4_2 = GameObject.Find("TRAIN_4").transform.FindChild("train_2").gameObject;
        train4_3 = GameObject.Find("TRAIN_4").transform.FindChild("train_3").gameObject;
        train4_4 = GameObject.Find("TRAIN_4").transform.FindChild("train_4").gameObject;
        train4_5 = GameObject.Find("TRAIN_4").transform.FindChild("train_5").gameObject;

        // The same Product component on machine/collision that Product_in_the_Train uses; its
        // counters are static.
        product = GameObject.Find("machine").transform.FindChild("collision").GetComponent<Product>();
        Check_Active();
        product.Count_Train();
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    /// <summary>
    /// Both branches set the state, so a variant left active in the scene is turned off when its
    /// flag is false. Several variants of one wagon end up active if several of its flags are set.
    /// </summary>
    public void Check_Active()
    {

        if (checkTransplant.b_train2_2)
        {
            train2_2.SetActive(true);
        }

        else
        {
            train2_2.SetActive(false);
        }


        if (checkTransplant.b_train2_3)
        {
            train2_3.SetActive(true);
        }
         
        else
        {
            train2_3.SetActive(false);
        }


        if (checkTransplant.b_train2_4)
        {
            train2_4.SetActive(true);
        }
         
        else
        {
            train2_4.SetActive(false);
        }


        if (checkTransplant.b_train2_5)
        {
            train2_5.SetActive(true);
        }
         
        else
        {
            train2_5.SetActive(false);
        }


        if (checkTransplant.b_train3_2)
        {
            train3_2.SetActive(true);
        }
         
        else
        {
            train3_2.SetActive(false);
        }


        if (checkTransplant.b_train3_3)
        {
            train3_3.SetActive(true);
        }
         
        else
        {
            train3_3.SetActive(false);
        }


        if (checkTransplant.b_train3_4)
        {
            train3_4.SetActive(true);
        }
         
        else
        {
            train3_4.SetActive(false);
        }


        if (checkTransplant.b_train3_5)
        {
            train3_5.SetActive(true);
        }
        
        else
        {
            train3_5.SetActive(false);
        }

        if (checkTransplant.b_train4_2)
        {
            train4_2.SetActive(true);
        }
         
        else
        {
            train4_2.SetActive(false);
        }


        if (checkTransplant.b_train4_3)
        {
            train4_3.SetActive(true); 
        }
  
        else
        {
            train4_3.SetActive(false);
        }


        if (checkTransplant.b_train4_4)
        {
            train4_4.SetActive(true);
        }
 
        else
        {
            train4_4.SetActive(false);
        }


        if (checkTransplant.b_train4_5)
        {
            train4_5.SetActive(true);
        }
 
        else
        {
            train4_5.SetActive(false);
        }

    }
}

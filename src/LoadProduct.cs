/*
 * Runs once when the scene starts: for each of the three trains found by the tags TR2, TR3 and
 * TR4, it looks up the food, product and coal child objects by name and activates those picked by
 * static values in Product_in_the_Train and Ore_in_the_Train. Food and product slots use a 1-based
 * selector, where value n activates the nth child in the order looked up here, and any other value
 * activates nothing. The code only turns objects on, so children already active in the scene stay
 * active, and those static values must be set before Start runs.
 */
using UnityEngine;

public class LoadProduct : MonoBehaviour {
	/// <summary>
	/// Cached references named by train number, then slot and child index: f1 and f2 are the two
	/// food slots with five children each, pro the eight product children, co_1 the single coal
	/// child. They are assigned and read only inside Start.
	/// </summary>
	GameObject g_Train2_f1_0, g_Train2_f1_1, g_Train2_f1_2, g_Train2_f1_3, g_Train2_f1_4,
				g_Train2_f2_0, g_Train2_f2_1, g_Train2_f2_2, g_Train2_f2_3, g_Train2_f2_4,
				
				g_Train3_f1_0, g_Train3_f1_1, g_Train3_f1_2, g_Train3_f1_3, g_Train3_f1_4,
				g_Train3_f2_0, g_Train3_f2_1, g_Train3_f2_2, g_Train3_f2_3, g_Train3_f2_4,
				
				g_Train4_f1_0, g_Train4_f1_1, g_Train4_f1_2, g_Train4_f1_3, g_Train4_f1_4,
				g_Train4_f2_0, g_Train4_f2_1, g_Train4_f2_2, g_Train4_f2_3, g_Train4_f2_4,
			
				// Xe 2, Xe 3, Xe 4
				g_Train2_pro_0, g_Train2_pro_1, g_Train2_pro_2, g_Train2_pro_3,
				g_Train2_pro_4, g_Train2_pro_5, g_Train2_pro_6, g_Train2_pro_7,
				
				g_Train3_pro_0, g_Train3_pro_1, g_Train3_pro_2, g_Train3_pro_3,
				g_Train3_pro_4, g_Train3_pro_5, g_Train3_pro_6, g_Train3_pro_7,
            
				g_Train4_pro_0, g_Train4_pro_1, g_Train4_pro_2, g_Train4_pro_3,
				g_Train4_pro_4, g_Train4_pro_5, g_Train4_pro_6, g_Train4_pro_7,
            
                g_Train2_co_1, g_Train3_co_1, g_Train4_co_1;
        /// <summary>
        /// Every lookup chains FindWithTag, Find and FindChild and uses the result at once, so a
        /// missing train or child name stops Start with an exception at that line. FindWithTag
        /// finds only active objects, so each train must be active when this runs. Because lookups
        /// and activations alternate by section, a missing product child leaves the food items
        /// already activated but no product or coal shown.
        /// </summary>
        void Start()
	{
		// The path is tagged train, then its food_1 child, then fo0 to fo4; the digit in each
		// child name is one less than the selector value that activates it below.
		g_Train2_f1_0 = GameObject.FindWithTag ("TR2").transform.Find ("food_1").transform.FindChild ("fo0").gameObject;
		g_Train2_f1_1 = GameObject.FindWithTag ("TR2").transform.Find ("food_1").transform.FindChild ("fo1").gameObject;
		g_Train2_f1_2 = GameObject.FindWithTag ("TR2").transform.Find ("food_1").transform.FindChild ("fo2").gameObject;
		g_Train2_f1_3 = GameObject.FindWithTag ("TR2").transform.Find ("food_1").transform.FindChild ("fo3").gameObject;
		g_Train2_f1_4 = GameObject.FindWithTag ("TR2").transform.Find ("food_1").transform.FindChild ("fo4").gameObject;

		// The second food slot reuses the same child names under food_2, so each train has ten
		// food objects in two independent groups of five.
		g_Train2_f2_0 = GameObject.FindWithTag ("TR2").transform.Find ("food_2").transform.FindChild ("fo0").gameObject;
		g_Train2_f2_1 = GameObject.FindWithTag ("TR2").transform.Find ("food_2").transform.FindChild ("fo1").gameObject;
		g_Train2_f2_2 = GameObject.FindWithTag ("TR2").transform.Find ("food_2").transform.FindChild ("fo2").gameObject;
		g_Train2_f2_3 = GameObject.FindWithTag ("TR2").transform.Find ("food_2").transform.FindChild ("fo3").gameObject;
		g_Train2_f2_4 = GameObject.FindWithTag ("TR2").transform.Find ("food_2").transform.FindChild ("fo4").gameObject;
		//==============================================================================================================

		g_Train3_f1_0 = GameObject.FindWithTag ("TR3").transform.Find ("food_1").transform.FindChild ("fo0").gameObject;
		// Train 3 repeats the train 2 layout; every train must have both food groups, each with
		// all five children, or Start throws here.
		g_Train3_f1_1 = GameObject.FindWithTag ("TR3").transform.Find ("food_1").transform.FindChild ("fo1").gameObject;
		g_Train3_f1_2 = GameObject.FindWithTag ("TR3").transform.Find ("food_1").transform.FindChild ("fo2").gameObject;
		g_Train3_f1_3 = GameObject.FindWithTag ("TR3").transform.Find ("food_1").transform.FindChild ("fo3").gameObject;
		g_Train3_f1_4 = GameObject.FindWithTag ("TR3").transform.Find ("food_1").transform.FindChild ("fo4").gameObject;

		g_Train3_f2_0 = GameObject.FindWithTag ("TR3").transform.Find ("food_2").transform.FindChild ("fo0").gameObject;
		g_Train3_f2_1 = GameObject.FindWithTag ("TR3").transform.Find ("food_2").transform.FindChild ("fo1").gameObject;
		g_Train3_f2_2 = GameObject.FindWithTag ("TR3").transform.Find ("food_2").transform.FindChild ("fo2").gameObject;
		g_Train3_f2_3 = GameObject.FindWithTag ("TR3").transform.Find ("food_2").transform.FindChild ("fo3").gameObject;
		g_Train3_f2_4 = GameObject.FindWithTag ("TR3").transform.Find ("food_2").transform.FindChild ("fo4").gameObject;
		//==============================================================================================================

		g_Train4_f1_0 = GameObject.FindWithTag ("TR4").transform.Find ("food_1").transform.FindChild ("fo0").gameObject;
		// Train 4 follows the same layout, found through its own tag.
		g_Train4_f1_1 = GameObject.FindWithTag ("TR4").transform.Find ("food_1").transform.FindChild ("fo1").gameObject;
		g_Train4_f1_2 = GameObject.FindWithTag ("TR4").transform.Find ("food_1").transform.FindChild ("fo2").gameObject;
		g_Train4_f1_3 = GameObject.FindWithTag ("TR4").transform.Find ("food_1").transform.FindChild ("fo3").gameObject;
		g_Train4_f1_4 = GameObject.FindWithTag ("TR4").transform.Find ("food_1").transform.FindChild ("fo4").gameObject;

		g_Train4_f2_0 = GameObject.FindWithTag ("TR4").transform.Find ("food_2").transform.FindChild ("fo0").gameObject;
		g_Train4_f2_1 = GameObject.FindWithTag ("TR4").transform.Find ("food_2").transform.FindChild ("fo1").gameObject;
		g_Train4_f2_2 = GameObject.FindWithTag ("TR4").transform.Find ("food_2").transform.FindChild ("fo2").gameObject;
		g_Train4_f2_3 = GameObject.FindWithTag ("TR4").transform.Find ("food_2").transform.FindChild ("fo3").gameObject;
		g_Train4_f2_4 = GameObject.FindWithTag ("TR4").transform.Find ("food_2").transform.FindChild ("fo4").gameObject;
		//==============================================================================================================
		//==============================================================================================================

		// Xe 2
		if (Product_in_the_Train.i_t2_f1 == 1) 
		{
			// Example: if i_t2_f1 is 3, only the third check matches and g_Train2_f1_2, the child
			// fo2, is activated. The checks are separate ifs rather than else-if, but one int can
			// equal only one value, so each slot shows at most one item; 0, negative values or
			// values above 5 show none.
			g_Train2_f1_0.SetActive (true);
		}
		if (Product_in_the_Train.i_t2_f1 == 2) 
		{
			g_Train2_f1_1.SetActive (true);
		}
		if (Product_in_the_Train.i_t2_f1 == 3) 
		{
			g_Train2_f1_2.SetActive (true);
		}
		if (Product_in_the_Train.i_t2_f1 == 4) 
		{
			g_Train2_f1_3.SetActive (true);
		}
		if (Product_in_the_Train.i_t2_f1 == 5) 
		{
			g_Train2_f1_4.SetActive (true);
		}

		if (Product_in_the_Train.i_t2_f2 == 1) 
		{
			// The second slot reads i_t2_f2 on its own, so both food slots of a train can show an
			// item at once, the same one or different ones.
			g_Train2_f2_0.SetActive (true);
		}
		if (Product_in_the_Train.i_t2_f2 == 2) 
		{
			g_Train2_f2_1.SetActive (true);
		}
		if (Product_in_the_Train.i_t2_f2 == 3) 
		{
			g_Train2_f2_2.SetActive (true);
		}
		if (Product_in_the_Train.i_t2_f2 == 4) 
		{
			g_Train2_f2_3.SetActive (true);
		}
		if (Product_in_the_Train.i_t2_f2 == 5) 
		{
			g_Train2_f2_4.SetActive (true);
		}
		//==============================================================================================================
		// Xe 3
		if (Product_in_the_Train.i_t3_f1 == 1) 
		{
			// Train 3 uses its own pair of fields, i_t3_f1 and i_t3_f2, with the same 1 to 5
			// mapping.
			g_Train3_f1_0.SetActive (true);
		}
		if (Product_in_the_Train.i_t3_f1 == 2) 
		{
			g_Train3_f1_1.SetActive (true);
		}
		if (Product_in_the_Train.i_t3_f1 == 3) 
		{
			g_Train3_f1_2.SetActive (true);
		}
		if (Product_in_the_Train.i_t3_f1 == 4) 
		{
			g_Train3_f1_3.SetActive (true);
		}
		if (Product_in_the_Train.i_t3_f1 == 5) 
		{
			g_Train3_f1_4.SetActive (true);
		}

		if (Product_in_the_Train.i_t3_f2 == 1) 
		{
			g_Train3_f2_0.SetActive (true);
		}
		if (Product_in_the_Train.i_t3_f2 == 2) 
		{
			g_Train3_f2_1.SetActive (true);
		}
		if (Product_in_the_Train.i_t3_f2 == 3) 
		{
			g_Train3_f2_2.SetActive (true);
		}
		if (Product_in_the_Train.i_t3_f2 == 4) 
		{
			g_Train3_f2_3.SetActive (true);
		}
		if (Product_in_the_Train.i_t3_f2 == 5) 
		{
			g_Train3_f2_4.SetActive (true);
		}
		//==============================================================================================================
		// Xe 4
		if (Product_in_the_Train.i_t4_f1 == 1) 
		{
			// Train 4 likewise, reading i_t4_f1 and i_t4_f2.
			g_Train4_f1_0.SetActive (true);
		}
		if (Product_in_the_Train.i_t4_f1 == 2) 
		{
			g_Train4_f1_1.SetActive (true);
		}
		if (Product_in_the_Train.i_t4_f1 == 3) 
		{
			g_Train4_f1_2.SetActive (true);
		}
		if (Product_in_the_Train.i_t4_f1 == 4) 
		{
			g_Train4_f1_3.SetActive (true);
		}
		if (Product_in_the_Train.i_t4_f1 == 5) 
		{
			g_Train4_f1_4.SetActive (true);
		}

		if (Product_in_the_Train.i_t4_f2 == 1) 
		{
			g_Train4_f2_0.SetActive (true);
		}
		if (Product_in_the_Train.i_t4_f2 == 2) 
		{
			g_Train4_f2_1.SetActive (true);
		}
		if (Product_in_the_Train.i_t4_f2 == 3) 
		{
			g_Train4_f2_2.SetActive (true);
		}
		if (Product_in_the_Train.i_t4_f2 == 4) 
		{
			g_Train4_f2_3.SetActive (true);
		}
		if (Product_in_the_Train.i_t4_f2 == 5) 
		{
			g_Train4_f2_4.SetActive (true);
		}
		//==============================================================================================================
		//==============================================================================================================

		// Xe 2
		g_Train2_pro_0 = GameObject.FindWithTag ("TR2").transform.Find ("product").transform.FindChild ("el").gameObject;
		// Product children do not share a numbered naming pattern, so the order of these lookups
		// is what defines the selector: value 1 activates el, 2 se1, 3 zh1, 4 go1, and 5 to 8
		// activate v0 to v3. Reordering these lines changes which object each stored value shows.
		g_Train2_pro_1 = GameObject.FindWithTag ("TR2").transform.Find ("product").transform.FindChild ("se1").gameObject;
		g_Train2_pro_2 = GameObject.FindWithTag ("TR2").transform.Find ("product").transform.FindChild ("zh1").gameObject;
		g_Train2_pro_3 = GameObject.FindWithTag ("TR2").transform.Find ("product").transform.FindChild ("go1").gameObject;
		g_Train2_pro_4 = GameObject.FindWithTag ("TR2").transform.Find ("product").transform.FindChild ("v0").gameObject;
		g_Train2_pro_5 = GameObject.FindWithTag ("TR2").transform.Find ("product").transform.FindChild ("v1").gameObject;
		g_Train2_pro_6 = GameObject.FindWithTag ("TR2").transform.Find ("product").transform.FindChild ("v2").gameObject;
		g_Train2_pro_7 = GameObject.FindWithTag ("TR2").transform.Find ("product").transform.FindChild ("v3").gameObject;
		//==============================================================================================================

		// Xe 3
		g_Train3_pro_0 = GameObject.FindWithTag ("TR3").transform.Find ("product").transform.FindChild ("el").gameObject;
		// Train 3's product group must contain the same eight child names, since the same mapping
		// is applied to it.
		g_Train3_pro_1 = GameObject.FindWithTag ("TR3").transform.Find ("product").transform.FindChild ("se1").gameObject;
		g_Train3_pro_2 = GameObject.FindWithTag ("TR3").transform.Find ("product").transform.FindChild ("zh1").gameObject;
		g_Train3_pro_3 = GameObject.FindWithTag ("TR3").transform.Find ("product").transform.FindChild ("go1").gameObject;
		g_Train3_pro_4 = GameObject.FindWithTag ("TR3").transform.Find ("product").transform.FindChild ("v0").gameObject;
		g_Train3_pro_5 = GameObject.FindWithTag ("TR3").transform.Find ("product").transform.FindChild ("v1").gameObject;
		g_Train3_pro_6 = GameObject.FindWithTag ("TR3").transform.Find ("product").transform.FindChild ("v2").gameObject;
		g_Train3_pro_7 = GameObject.FindWithTag ("TR3").transform.Find ("product").transform.FindChild ("v3").gameObject;
		//==============================================================================================================

		// Xe 4
		g_Train4_pro_0 = GameObject.FindWithTag ("TR4").transform.Find ("product").transform.FindChild ("el").gameObject;
		// Train 4's product group must match as well.
		g_Train4_pro_1 = GameObject.FindWithTag ("TR4").transform.Find ("product").transform.FindChild ("se1").gameObject;
		g_Train4_pro_2 = GameObject.FindWithTag ("TR4").transform.Find ("product").transform.FindChild ("zh1").gameObject;
		g_Train4_pro_3 = GameObject.FindWithTag ("TR4").transform.Find ("product").transform.FindChild ("go1").gameObject;
		g_Train4_pro_4 = GameObject.FindWithTag ("TR4").transform.Find ("product").transform.FindChild ("v0").gameObject;
		g_Train4_pro_5 = GameObject.FindWithTag ("TR4").transform.Find ("product").transform.FindChild ("v1").gameObject;
		g_Train4_pro_6 = GameObject.FindWithTag ("TR4").transform.Find ("product").transform.FindChild ("v2").gameObject;
		g_Train4_pro_7 = GameObject.FindWithTag ("TR4").transform.Find ("product").transform.FindChild ("v3").gameObject;
		//==============================================================================================================
		//==============================================================================================================

		// Xe 2
		if (Product_in_the_Train.i_pro_2 == 1) 
		{
			// i_pro_2 selects one of eight products for train 2. Example: a value of 6 matches
			// only the sixth check and activates g_Train2_pro_5, the child v1. Values outside 1 to
			// 8 leave every product of this train inactive.
			g_Train2_pro_0.SetActive (true);
		}
		if (Product_in_the_Train.i_pro_2 == 2) 
		{
			g_Train2_pro_1.SetActive (true);
		}
		if (Product_in_the_Train.i_pro_2 == 3) 
		{
			g_Train2_pro_2.SetActive (true);
		}
		if (Product_in_the_Train.i_pro_2 == 4) 
		{
			g_Train2_pro_3.SetActive (true);
		}
		if (Product_in_the_Train.i_pro_2 == 5) 
		{
			g_Train2_pro_4.SetActive (true);
		}
		if (Product_in_the_Train.i_pro_2 == 6) 
		{
			g_Train2_pro_5.SetActive (true);
		}
		if (Product_in_the_Train.i_pro_2 == 7) 
		{
			g_Train2_pro_6.SetActive (true);
		}
		if (Product_in_the_Train.i_pro_2 == 8) 
		{
			g_Train2_pro_7.SetActive (true);
		}
		//==============================================================================================================
		// Xe 3
		if (Product_in_the_Train.i_pro_3 == 1) 
		{
			// Train 3 reads i_pro_3 through the same eight-way mapping.
			g_Train3_pro_0.SetActive (true);
		}
		if (Product_in_the_Train.i_pro_3 == 2) 
		{
			g_Train3_pro_1.SetActive (true);
		}
		if (Product_in_the_Train.i_pro_3 == 3) 
		{
			g_Train3_pro_2.SetActive (true);
		}
		if (Product_in_the_Train.i_pro_3 == 4) 
		{
			g_Train3_pro_3.SetActive (true);
		}
		if (Product_in_the_Train.i_pro_3 == 5) 
		{
			g_Train3_pro_4.SetActive (true);
		}
		if (Product_in_the_Train.i_pro_3 == 6) 
		{
			g_Train3_pro_5.SetActive (true);
		}
		if (Product_in_the_Train.i_pro_3 == 7) 
		{
			g_Train3_pro_6.SetActive (true);
		}
		if (Product_in_the_Train.i_pro_3 == 8) 
		{
			g_Train3_pro_7.SetActive (true);
		}
		//==============================================================================================================

		// Xe 4
		if (Product_in_the_Train.i_pro_4 == 1) 
		{
			// Train 4 reads i_pro_4 through the same mapping.
			g_Train4_pro_0.SetActive (true);
		}
		if (Product_in_the_Train.i_pro_4 == 2) 
		{
			g_Train4_pro_1.SetActive (true);
		}
		if (Product_in_the_Train.i_pro_4 == 3) 
		{
			g_Train4_pro_2.SetActive (true);
		}
		if (Product_in_the_Train.i_pro_4 == 4) 
		{
			g_Train4_pro_3.SetActive (true);
		}
		if (Product_in_the_Train.i_pro_4 == 5) 
		{
			g_Train4_pro_4.SetActive (true);
		}
		if (Product_in_the_Train.i_pro_4 == 6) 
		{
			g_Train4_pro_5.SetActive (true);
		}
		if (Product_in_the_Train.i_pro_4 == 7) 
		{
			g_Train4_pro_6.SetActive (true);
		}
		if (Product_in_the_Train.i_pro_4 == 8) 
		{
			g_Train4_pro_7.SetActive (true);
		}
        //==============================================================================================================
        // COAL=========================================================================================== COAL
        g_Train2_co_1 = GameObject.FindWithTag("TR2").transform.Find("coal").transform.FindChild("co1").gameObject;
        // Each train has a single coal child, co1, under coal, so coal is shown or hidden rather
        // than chosen among several items.
        g_Train3_co_1 = GameObject.FindWithTag("TR3").transform.Find("coal").transform.FindChild("co1").gameObject;
        g_Train4_co_1 = GameObject.FindWithTag("TR4").transform.Find("coal").transform.FindChild("co1").gameObject;
        // Each train's coal check tests a different field against a different constant: i_ore_1
        // against 1 for train 2, i_ore_2 against 2 for train 3, i_ore_3 against 3 for train 4. So
        // train 3 shows coal only when i_ore_2 is exactly 2; a value of 1 there shows nothing.
        if(Ore_in_the_Train.i_ore_1 == 1)
        {
            g_Train2_co_1.SetActive(true);
        }
        if (Ore_in_the_Train.i_ore_2 == 2)
        {
            g_Train3_co_1.SetActive(true);
        }
        if (Ore_in_the_Train.i_ore_3 == 3)
        {
            g_Train4_co_1.SetActive(true);
        }
    }
	
	/// <summary>
	/// Update does nothing, so the trains reflect the static values only as they stood when Start
	/// ran; later changes show up only when a new instance of this component starts.
	/// </summary>
	void Update () {
	
	}

}

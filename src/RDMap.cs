/*
 * Shows one randomly chosen map from Map and hides the rest, skipping indices kept in a static
 * list shared across instances.
 */
using UnityEngine;
using System.Collections.Generic;

public class RDMap : MonoBehaviour {

	public List <GameObject> Map = new List <GameObject> ();
	public static int _rd;
	public static List<int> listNull = new List<int> ();
	void Start ()
	{
		Random_Map ();
	}

	void Update () 
	{	
		
	}

	public void Random_Map ()
	{
		do 
		{
			_rd = Random.Range(0, Map.Count);
		} while ( listNull.Contains(_rd)); 

		listNull.Add (_rd);

		for (int a = 0; a < Map.Count; a++)
		{
			if (a == _rd) 
			{
				Map [a].SetActive (true);
			} 
			else 
			{
				Map [a].SetActive (false);
			}
		}

		// Once three entries are stored, removing the first two leaves only the newest, so the
		// next pick avoids just that one.
		if (listNull.Count >= 3) 
		{
			listNull.RemoveRange (0, 2);
		}
	}
}

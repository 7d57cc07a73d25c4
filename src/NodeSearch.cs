/*
 * Pairs a node ID with a score for sorting: the int constructor sets F and the float constructor
 * sets Fv.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class NodeSearch : IComparable<NodeSearch>
{
	int id;

	public int F;
	public float Fv;

	//constructors
	public NodeSearch(int i, int f)
	{
		id = i;

		F = f;
	}
	
	public NodeSearch(int i, float f)
	{
		id = i;
		
		Fv = f;
	}
	
	public int ID {
		get {
			return id;
		}
		
		private set {
			id = value;
		}
	}

	public int CompareTo(NodeSearch b)
	{
		return F.CompareTo(b.F);
	}
}

public class SortOnFvalue : IComparer<NodeSearch> 
{	
	/// <summary>
	/// Orders on F alone, the same order as CompareTo, so Fv takes no part; for example F 5 against
	/// F 3 returns 1.
	/// </summary>
	public int Compare(NodeSearch a, NodeSearch b) 
	{
		if (a.F > b.F) 
			return 1;
		if (a.F < b.F) 
			return -1;
		else 
			return 0;
	}
}

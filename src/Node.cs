/*
 * Plain data holder for one grid cell: integer indices x and y, world coordinates with the height
 * passed in as yCoord, an ID, an optional parent Node, a walkable flag and three int scores F, G
 * and H that the constructor zeroes.
 */
using UnityEngine;

public class Node
{
	public int x;
	public int y;

	public float yCoord;
	public float xCoord;
	public float zCoord;

	public int ID;
	public Node parent;

	public int F;
	public int H;
	public int G;

	public bool walkable = true;

	public int sortedIndex = -1;

	//constructor
	public Node(int indexX, int indexY, float height,int idValue,float xcoord, float zcoord, bool w, Node p = null)
	{
		x = indexX;
		y = indexY;
		
		yCoord = height;

		ID = idValue;

		xCoord = xcoord;
		zCoord = zcoord;

		walkable = w;
		parent = p;
		
		//nullify our values
		F = 0;
		G = 0;
		H = 0;
	}

}

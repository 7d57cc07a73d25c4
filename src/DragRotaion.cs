/*
 * Tilts the object about its Z axis by 3 degrees on each drag call while the pointer is left or
 * right of where the press began.
 */
using UnityEngine;

public class DragRotaion : MonoBehaviour {
	Vector3 pos1;

	// Use this for initialization
	void Start () {
	
	}

	void OnMouseDown()
	{
		pos1 = Input.mousePosition;
	}
	void OnMouseUp()
	{
		pos1 = Vector3.zero;
	}
	void OnMouseDrag()
	{
		float angle = 0f;
		Vector3 pos2 = Input.mousePosition;
		if(pos1.x < pos2.x)
		{
			// localRotation.z is a quaternion component, not an angle in degrees; these checks
			// stop further turning past either limit.
			if(this.transform.localRotation.z >= -0.26f)
				angle = -3f;
		}

		if(pos1.x > pos2.x)
		{
			if (this.transform.localRotation.z <= 0.26f)
				angle = 3f;
		}
		this.transform.Rotate (0, 0, angle);
	}
}

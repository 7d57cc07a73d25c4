using UnityEngine;

/// <summary>
/// Added at runtime by Person_Down to each Person: while dragged with the mouse, the person follows
/// the pointer and keeps its z.
/// </summary>
public class Drag_Person : MonoBehaviour {

	void OnMouseDrag () {
		Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector3 (point.x, point.y, transform.position.z);
	}
}

using UnityEngine;

/// <summary>
/// Moves this object toward Player at Speed units a second, in x and y; with no Player it stays
/// put.
/// </summary>
public class SimpleAI2D : MonoBehaviour {
	public Transform Player;
	public float Speed;

	// Update is called once per frame
	void Update () {
		if (!Player)
			return;
		Vector3 target = new Vector3 (Player.position.x, Player.position.y, transform.position.z);
		transform.position = Vector3.MoveTowards (transform.position, target, Speed * Time.deltaTime);
	}
}

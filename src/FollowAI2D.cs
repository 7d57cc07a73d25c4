/*
	<li> input:
 * 		OBJECT target
 * <li> Description
 * 		make object follow target
 */
using UnityEngine;

public class FollowAI2D : MonoBehaviour {
	public Transform Target;

	float distance;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		// The rotation comes from the vector pointing away from Target. The x and y parts of the
		// quaternion are then zeroed without renormalizing, so only the z part drives the Slerp.
		Quaternion TargetRotaion = Quaternion.LookRotation (transform.position - Target.position);
		TargetRotaion.x = 0;
		TargetRotaion.y = 0f;
		transform.rotation = Quaternion.Slerp (transform.rotation, TargetRotaion,Time.deltaTime* 8f);

		distance = Vector2.Distance (transform.position, Target.transform.position);

		// Movement stops within one unit of Target. The step is a fixed 0.1 per frame, not scaled
		// by deltaTime, so the speed depends on frame rate.
		if (distance > 1) {
			transform.position = Vector3.MoveTowards (transform.position, Target.transform.position, 0.1f);
		}
	}
}

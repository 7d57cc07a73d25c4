/*
 * Moves this object along one of five waypoint lists, chosen by static flags on CheckTrain, and
 * switches on the audio and smoke of the object named TR1. Every frame, Update checks each flag
 * and, for each one that is set, schedules the matching move method and Sound_Complete to run
 * three seconds later. All five move methods read and advance one shared waypoint index. Each move
 * call steps a fixed 0.06 units toward the current waypoint, whatever the frame time.
 */
using UnityEngine;
using System.Collections.Generic;


public class MoveAI : MonoBehaviour
{
	    /// <summary>
	    /// Index into whichever waypoint list is being followed, shared by all five move methods;
	    /// nothing here resets it, so it only grows.
	    /// </summary>
	    int currentWaypoint = 0;
	    public List<Transform> WayPoint = new List<Transform>();
	    public List<Transform> WayPoint_2 = new List<Transform>();
	    public List<Transform> WayPoint_3 = new List<Transform>();
	    public List<Transform> WayPoint_4 = new List<Transform>();
	    public List<Transform> WayPoint_5 = new List<Transform>();

	    // Use this for initialization
	    void Start ()
	    {

	    }

	    // Update is called once per frame
		void Update()
		{   // ===============================================Choose train's way
			// Invoke is queued again on every frame the flag stays true, so after the first three
			// seconds the move runs about once per frame. If several flags are set, several move
			// methods run and all advance the same index.
			if (CheckTrain.way1) {   
				Invoke ("Move_1", 3f);
				Invoke ("Sound_Complete", 3f);
			}
			if (CheckTrain.way2) {
				Invoke ("Move_2", 3f);
				Invoke ("Sound_Complete", 3f);
			}
			if (CheckTrain.way3) {
				Invoke ("Move_3", 3f);
				Invoke ("Sound_Complete", 3f);
			}
			if (CheckTrain.way4) {
				Invoke ("Move_4", 3f);
				Invoke ("Sound_Complete", 3f);
			}
			if (CheckTrain.way5) {
				Invoke ("Move_5", 3f);
				Invoke ("Sound_Complete", 3f);
			}
		}//Update

	void Sound_Complete(){
		// GameObject.Find searches by name on every call; if no object is named TR1, Train is null
		// and the next line throws.
		GameObject Train = GameObject.Find ("TR1");
		Train.GetComponent<AudioSource> ().enabled =true;
		GameObject mySmoke = GameObject.Find("TR1").transform.FindChild("smoke").gameObject;
		mySmoke.SetActive(true);

	}


    // ====================================================================Way 1
	public void Move_1(){
		// Once the index reaches the list's count, the call does nothing, so the object rests on
		// the last waypoint.
		if (currentWaypoint < WayPoint.Count)
		{
			// Subtracting the target from the position makes the rotation face away from the
			// waypoint, with world Z as up; zeroing x and y keeps only the z and w parts, which
			// limits the turn to the Z axis.
			Quaternion TargetRotation = Quaternion.LookRotation(transform.position - WayPoint[currentWaypoint].position, Vector3.forward);
			TargetRotation.x = 0;
			TargetRotation.y = 0;
			
			// The fraction deltaTime * 8 eases toward the target; at 60 frames per second it
			// covers about 0.13 of the remaining angle per call.
			transform.rotation = Quaternion.Slerp(transform.rotation, TargetRotation, Time.deltaTime * 8.0f);
			
			// With a fixed step of 0.06 per call, a waypoint 1.2 units away takes 20 calls to
			// reach.
			transform.position = Vector3.MoveTowards(transform.position, WayPoint[currentWaypoint].position, 0.06f);
			// MoveTowards returns the target itself when the remaining distance is at most 0.06,
			// so this equality holds on arrival.
			if (transform.position == WayPoint[currentWaypoint].position)
			{
				currentWaypoint += 1;
			}
		}
	}//Move

    // ====================================================================Way 2
	public void Move_2(){
		// Same steps as Move_1, over WayPoint_2.
		if (currentWaypoint < WayPoint_2.Count)
		{
			Quaternion TargetRotation = Quaternion.LookRotation(transform.position - WayPoint_2[currentWaypoint].position, Vector3.forward);
			TargetRotation.x = 0;
			TargetRotation.y = 0;
			
			transform.rotation = Quaternion.Slerp(transform.rotation, TargetRotation, Time.deltaTime * 8.0f);
			
			transform.position = Vector3.MoveTowards(transform.position, WayPoint_2[currentWaypoint].position, 0.06f);
			if (transform.position == WayPoint_2[currentWaypoint].position)
			{
				currentWaypoint += 1;
			}
		}
	}//Move

    // ====================================================================Way 3
	public void Move_3(){
		// Same steps as Move_1, over WayPoint_3.
		if (currentWaypoint < WayPoint_3.Count)
		{
			Quaternion TargetRotation = Quaternion.LookRotation(transform.position - WayPoint_3[currentWaypoint].position, Vector3.forward);
			TargetRotation.x = 0;
			TargetRotation.y = 0;
			
			transform.rotation = Quaternion.Slerp(transform.rotation, TargetRotation, Time.deltaTime * 8.0f);
			
			transform.position = Vector3.MoveTowards(transform.position, WayPoint_3[currentWaypoint].position, 0.06f);
			if (transform.position == WayPoint_3[currentWaypoint].position)
			{
				currentWaypoint += 1;
			}
		}
	}//Move

    // ====================================================================Way 4
	public void Move_4(){
		// Same steps as Move_1, over WayPoint_4.
		if (currentWaypoint < WayPoint_4.Count)
		{
			Quaternion TargetRotation = Quaternion.LookRotation(transform.position - WayPoint_4[currentWaypoint].position, Vector3.forward);
			TargetRotation.x = 0;
			TargetRotation.y = 0;
			
			transform.rotation = Quaternion.Slerp(transform.rotation, TargetRotation, Time.deltaTime * 8.0f);
			
			transform.position = Vector3.MoveTowards(transform.position, WayPoint_4[currentWaypoint].position, 0.06f);
			if (transform.position == WayPoint_4[currentWaypoint].position)
			{
				currentWaypoint += 1;
			}
		}
	}//Move

    // ====================================================================Way 5
	public void Move_5(){
		// Same steps as Move_1, over WayPoint_5.
		if (currentWaypoint < WayPoint_5.Count)
		{
			Quaternion TargetRotation = Quaternion.LookRotation(transform.position - WayPoint_5[currentWaypoint].position, Vector3.forward);
			TargetRotation.x = 0;
			TargetRotation.y = 0;
			
			transform.rotation = Quaternion.Slerp(transform.rotation, TargetRotation, Time.deltaTime * 8.0f);
			
			transform.position = Vector3.MoveTowards(transform.position, WayPoint_5[currentWaypoint].position, 0.06f);
			if (transform.position == WayPoint_5[currentWaypoint].position)
			{
				currentWaypoint += 1;
			}
		}
	}//Move

}

/*
 * Drives this object through the _wayPoint transforms in list order, only on frames where
 * SpeedControl_2.b_move_train is set, and stops for good after the last one or at once if the list
 * is empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class Across_the_Bridge : MonoBehaviour {

    int currentWaypoint = 0;
    public List<Transform> _wayPoint = new List<Transform>();
    public float f_trainSpeed = 0.06f; 

    // Use this for initialization
	void Start () {
        f_trainSpeed = 0.06f;
	}
	
	// Update is called once per frame
	void Update () {
        if (SpeedControl_2.b_move_train) 
            Move_2();
	}
    public void Move_2()
    {

        if (currentWaypoint < _wayPoint.Count)
        {
            Quaternion rotation = Quaternion.LookRotation(transform.position - _wayPoint[currentWaypoint].position);
            rotation.x = 0;
            rotation.y = 0;
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 8.0f);
            // MoveTowards never overshoots, so the exact equality check below is met on arrival;
            // the step is a fixed amount per frame and is not scaled by Time.deltaTime.
            transform.position = Vector3.MoveTowards(transform.position, _wayPoint[currentWaypoint].position, f_trainSpeed );

            if (transform.position == _wayPoint[currentWaypoint].position)
            {
                currentWaypoint++;
            }
        }
    }
}

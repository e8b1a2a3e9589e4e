/*
 * Moves this object toward its current waypoint every frame, moves to the next index on arrival,
 * and wraps the index to 0 once it reaches 16.
 */
using UnityEngine;


public class WaypointMob : MonoBehaviour
{
	public Transform rot;
	public Transform[] waypoints;
	public int currentRoutePointed;
	public float rotationSpeed;
	public float speed=1f;


	void Update()
	{
		
		// MoveTowards lands exactly on the target once within speed, so equality detects
		// arrival.
		if(gameObject.transform.position== waypoints[currentRoutePointed].position)
		{
			currentRoutePointed++;
			// Past the last waypoint the index stays on the last one, so with fewer than 17
			// waypoints the object stops there.
			if(currentRoutePointed==waypoints.Length)
				currentRoutePointed--;
		}

		if(currentRoutePointed>=16)
			currentRoutePointed=0;
		
		gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position,
		                                                     waypoints [currentRoutePointed].position,speed);
		
		
		
		
		gameObject.transform.rotation = Quaternion.RotateTowards (gameObject.transform.rotation,
		                                                          waypoints[currentRoutePointed].rotation,
		                                                          Time.deltaTime * rotationSpeed);
	
		
		
		
		
	}
	
	
}

/*
 * Moves this object along the waypoints array each frame. Once it reaches the current waypoint, it
 * steps to the next index and turns toward that waypoint's rotation. A few fixed indices trigger a
 * teleport, a rotation override or a wrap back to the start.
 */
using UnityEngine;

public class WaypointControl : MonoBehaviour
{
	public Transform rot;
	public Transform[] waypoints;
	public int currentRoutePoint;
	public float rotationSpeed;
	public float speed=1f;
	
	void Update() {

		// Reaching index 20 jumps to a fixed position with rot's rotation and goes straight on to
		// index 21.
		if(currentRoutePoint==20)
		{

			gameObject.transform.position= new Vector3(228.2f, 2.4f, -153.8f);
			gameObject.transform.rotation = rot.rotation; 
			currentRoutePoint=21;
		}

		if(currentRoutePoint==37)
			currentRoutePoint=0;

		if(currentRoutePoint==21)
		{

			gameObject.transform.rotation = rot.rotation; 
		}
		
		if(gameObject.transform.position== waypoints[currentRoutePoint].position)
		{
			currentRoutePoint++;
			if(currentRoutePoint==waypoints.Length)
				currentRoutePoint--;
		}
		
		// speed is not scaled by Time.deltaTime, so it is a distance per frame.
		gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position,
		                                                     waypoints [currentRoutePoint].position,speed);
		
		
		
		
		gameObject.transform.rotation = Quaternion.RotateTowards (gameObject.transform.rotation,
		                                                          waypoints[currentRoutePoint].rotation,
		                                                          Time.deltaTime * rotationSpeed);
		
		
		
		
		
	}


}

/*
 * Drags the collider hit while the first touch moves, across the XZ plane. The grab offset is kept
 * and the height is unchanged, and the object is released when the first touch ends. Rays come
 * from this object's own camera.
 */
using UnityEngine;

public class ontuch : MonoBehaviour {
private Transform dragged;
private Vector3 offSet;

	void Update () {
	foreach(Touch touch in Input.touches){
		Ray ray = camera.ScreenPointToRay(touch.position);
		
		if( Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)
		{
		if (!dragged)
			{
				RaycastHit hitInfo = new RaycastHit();
				if(Physics.Raycast(ray,out hitInfo, Mathf.Infinity))
					{
						dragged= hitInfo.transform;
						offSet= dragged.position - ray.origin;
					}
			}
		}
		else if( Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
			{
			dragged=null;
			}
		if(dragged)
		dragged.position = new Vector3( ray.origin.x + offSet.x, dragged.position.y,  ray.origin.z + offSet.z);
		
	}	
	}

	void Main () {}
}

/*
 * Each touch that begins or moves over any collider within 100 units moves the assigned object
 * under that touch. The object is placed half a unit nearer the camera than the hit point's depth.
 */
using UnityEngine;

public class TouchMove : MonoBehaviour {

	public GameObject @object;
	
	
	// Update is called once per frame
	void Update () { 
	foreach(Touch touch in Input.touches)
		{
			Ray ray = Camera.main.ScreenPointToRay(touch.position);
			RaycastHit hitInfo = new RaycastHit();
			if(Physics.Raycast(ray,out hitInfo, 100)){
				if(touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved){
					
					
					Vector3 hitPos = Camera.main.transform.InverseTransformPoint(hitInfo.point);
					
					@object.transform.position =Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x,touch.position.y, hitPos.z-0.5f));
					
				}
			 		 
			
			}
		}
	}
	void Main () {}
}

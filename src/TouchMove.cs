using UnityEngine;

public class TouchMove : MonoBehaviour {

	public GameObject @object;
	
	
	// Update is called once per frame
	void Update () { 
	foreach(Touch touch in Input.touches)
		{
			Ray ray1 = Camera.main.ScreenPointToRay(touch.position);
			RaycastHit hitInfo = new RaycastHit();
			if(Physics.Raycast(ray1,out hitInfo, 100)){
				if(touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved){
					
					
					Vector3 camPos = Camera.main.transform.InverseTransformPoint(hitInfo.point);
					
					@object.transform.position =Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x,touch.position.y, camPos.z-0.5f));
					
				}
			 		 
			
			}
		}
	}
	void Main () {}
}

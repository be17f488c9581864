using UnityEngine;

public class ontuch : MonoBehaviour {
private Transform @object;
private Vector3 offSet;

	void Update () {
	foreach(Touch touch in Input.touches){
		Ray ray = camera.ScreenPointToRay(touch.position);
		
		if( Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)
		{
		if (!@object)
			{
				RaycastHit hitInfo = new RaycastHit();
				if(Physics.Raycast(ray,out hitInfo, Mathf.Infinity))
					{
						@object= hitInfo.transform;
						offSet= @object.position - ray.origin;
					}
			}
		}
		else if( Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
			{
			@object=null;
			}
		if(@object)
		@object.position = new Vector3( ray.origin.x + offSet.x, @object.position.y,  ray.origin.z + offSet.z);
		
	}	
	}

	void Main () {}
}

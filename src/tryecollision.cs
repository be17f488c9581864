using UnityEngine;

public class tryecollision : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	 void OnCollisionEnter(Collision collision) {
	  foreach (ContactPoint contact in collision.contacts) {
		if(contact.otherCollider.tag.Equals("ground")){
			// Sets the crash flag at once on ground contact, with no delay.
			PlayerCar_Script.isCrashed=true;	
		}
	
		
	}
		
	

}

	void Main () {}
}

using UnityEngine;
using System.Collections;

public class DrumCollision : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Unity runs this as a coroutine, so the crash flag waits without stalling the frame.
	/// </summary>
	IEnumerator OnCollisionEnter(Collision collision)
	{
	  foreach (ContactPoint contact in collision.contacts) {
		if(contact.otherCollider.tag.Equals("ground"))
		{
			// The crash flag and key are set 1.2 seconds after each ground contact.
			yield return new WaitForSeconds (1.2F);
			dumperscript.isCrashed= true;
			PlayerPrefs.SetInt("Barrel ", 1);
		}
		
	}
}

	void Main () {}
}

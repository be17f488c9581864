using UnityEngine;
using System.Collections;

public class woodcollision : MonoBehaviour {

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
			// The crash flag and WoodCrate key are set one second after each ground contact.
			yield return new WaitForSeconds(1);
			dumperscript.isCrashed= true;
			PlayerPrefs.SetInt("WoodCrate", 1);
		}
		
	}
}

	void Main () {}
}

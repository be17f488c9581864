/*
 * Sets a flag when a collider tagged trafic enters this object's trigger, and while the flag is
 * set OnGUI draws the complete texture on every GUI pass.
 */
using UnityEngine;
using System.Collections;

public class script : MonoBehaviour {

	// Use this for initialization
	public bool levelcomplete;
	public Texture complete;
	void Start () {
		 levelcomplete = false;
 
	}
	
	// Update is called once per frame
	void Update () {
 
	}
	void OnTriggerEnter(Collider col){
		if(col.gameObject.tag == "trafic")
		levelcomplete = true;
	}
	
	void  OnGUI() {
		if (levelcomplete)
		{
			// Draws a fixed 500-pixel square offset 110 pixels from the top-left corner.
			GUI.DrawTexture(new Rect(110,110,500,500),complete);	
		}
	}
	
	IEnumerator LoadLevel () {
		yield return new WaitForSeconds (3);
 
		
	}
}

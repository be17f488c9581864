/*
 * Tints the object red while the pointer is over it; a click quits the application or loads build
 * index 1, depending on isQuit.
 */
using UnityEngine;

public class MenuControl : MonoBehaviour {


public bool isQuit=false;
	void OnMouseEnter()
	{
		renderer.material.color = Color.red;
	}
	void OnMouseExit()
	{
		renderer.material.color = Color.white;
	}
 void OnMouseDown()
 {
	if(isQuit)
	Application.Quit();
	else
   Application.LoadLevel(1);
 }

 void Main () {}
}

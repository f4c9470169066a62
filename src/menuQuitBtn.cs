/*
 * Clicking quits the application; hovering tints the material red, leaving restores white.
 */
using UnityEngine;

public class menuQuitBtn : MonoBehaviour {

	void OnMouseDown(){
		Application.Quit ();
	}
	void OnMouseOver(){
		GetComponent<Renderer> ().material.color = new Color (1,0,0, 1);
	}
	void OnMouseExit(){
		GetComponent<Renderer> ().material.color = new Color (1,1,1, 1);
	}
}

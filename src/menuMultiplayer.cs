/*
 * Clicking loads scene build index 24; hovering tints the material red, leaving restores white.
 */
using UnityEngine;

public class menuMultiplayer : MonoBehaviour {
	
	void OnMouseDown(){
		Application.LoadLevel (24);
	}
	void OnMouseOver(){
		GetComponent<Renderer> ().material.color = new Color (1,0,0, 1);
	}
	void OnMouseExit(){
		GetComponent<Renderer> ().material.color = new Color (1,1,1, 1);
	}
}

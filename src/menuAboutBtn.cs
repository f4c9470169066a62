/*
 * Clicking loads scene build index 27; hovering tints the material red, leaving restores white.
 */
using UnityEngine;

public class menuAboutBtn : MonoBehaviour {

	void OnMouseDown(){
		Application.LoadLevel (27);
	}
	void OnMouseOver(){
		GetComponent<Renderer> ().material.color = new Color (1,0,0, 1);
	}
	void OnMouseExit(){
		GetComponent<Renderer> ().material.color = new Color (1,1,1, 1);
	}
}

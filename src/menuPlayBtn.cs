/*
 * Clicking loads scene build index 26; hovering tints the material red, leaving restores white.
 */
using UnityEngine;

public class menuPlayBtn : MonoBehaviour {

	void OnMouseDown(){
		Application.LoadLevel (26);
	}
	void OnMouseOver(){
		GetComponent<Renderer> ().material.color = new Color (1,0,0, 1);
	}
	void OnMouseExit(){
		GetComponent<Renderer> ().material.color = new Color (1,1,1, 1);
	}
}

/*
 * Clicking loads scene build index 7; hovering tints the material black, leaving restores white.
 */
using UnityEngine;

public class menuLvl5Btn : MonoBehaviour {
	
	void OnMouseDown(){
		Application.LoadLevel (7);
	}
	void OnMouseOver(){
		GetComponent<Renderer> ().material.color = new Color (0,0,0, 1);
	}
	void OnMouseExit(){
		GetComponent<Renderer> ().material.color = new Color (1,1,1, 1);
	}
}

/*
 * Sets the Image colour to red or black when sent PaintItRed or PaintItBlack.
 */
using UnityEngine;
using UnityEngine.UI;

public class CrossHairBehaviour : MonoBehaviour {

	void PaintItRed(){
	GetComponent<Image>().color = Color.red;
	}

	void PaintItBlack(){
	GetComponent<Image>().color = Color.black;
	}
}

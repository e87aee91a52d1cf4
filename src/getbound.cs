using UnityEngine;
using HutongGames.PlayMaker;

public class getbound : MonoBehaviour {

	public float xPlus;
	public float xMinus;
	public float yPlus;
	public int  zPlus;


	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	// Overwritten every frame from the PlayMaker global, so inspector values do not hold.
	zPlus = FsmVariables.GlobalVariables.GetFsmInt("Grounded").Value;

	}
}

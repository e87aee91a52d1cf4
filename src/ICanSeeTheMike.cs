/*
 * Sends BoomMike to BoomAxis and its children when any camera starts rendering this object.
 */
using UnityEngine;

public class ICanSeeTheMike : MonoBehaviour {

public GameObject BoomAxis;	

	// Use this for initialization
	void Start () {

	

	}

	void OnBecameVisible(){
	BoomAxis.gameObject.BroadcastMessage("BoomMike");
	
	}
	
}

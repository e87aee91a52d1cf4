using UnityEngine;
using HutongGames.PlayMaker;

public class CameraView2 : MonoBehaviour {
	
	public GameObject BoomAxis;
	public bool BoomMike;
	public bool InFrame = true;
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		//If boom in View
		if (BoomMike){
			
			// BoomMike stays set until Return is pressed.
			if (Input.GetKeyDown (KeyCode.Return)){
				BoomAxis.BroadcastMessage("MikeResetti");
				BoomMike = false;
			}
			
		}
		
	}//Update
	
	void OnTriggerExit(Collider Col)
	{
		Debug.Log("Something");
		if(Col.gameObject.tag =="Character"){
			InFrame = false;
		}
	}
	
	
	void OnTriggerEnter(Collider Col)
	{
		if(Col.gameObject.tag =="Character"){
			
			InFrame = true;
			
		}
		
		// The boom is matched by object name, characters by tag.
		if(Col.gameObject.name =="BoomMike"){
			BoomMike = true;			
		}		
		
	}//OnTriggerEnter
}

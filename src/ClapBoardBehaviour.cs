/*
 * Opens the clapper arm 50 degrees about z and swings it back while the rotation's z component is
 * positive. It sends StartGame to CameraView when ClapTop enters the trigger.
 */
using UnityEngine;

public class ClapBoardBehaviour : MonoBehaviour {

public GameObject ClapAxis;
public float ClapSpeed = 10f;
	
	// Use this for initialization
	void Start () {

	ClapAxis.transform.Rotate(0f,0f,50f);

	}
	
	// Update is called once per frame
	void Update () {

		if (ClapAxis.transform.rotation.z > 0){
		ClapAxis.transform.Rotate(0f,0f,-Time.deltaTime * ClapSpeed);



		}


	}
    void OnTriggerEnter(Collider Col)
    {
		if(Col.gameObject.name =="ClapTop"){
		Debug.Log("ACTION!!");
		GameObject.Find("CameraView").BroadcastMessage("StartGame");
		}

	}



}

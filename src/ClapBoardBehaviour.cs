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
		float a  = Time.deltaTime * ClapSpeed;
		ClapAxis.transform.Rotate(0f,0f,-a);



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

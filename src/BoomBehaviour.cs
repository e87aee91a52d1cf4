/*
 * Turns the boom by -BoomSpeed degrees a second about z while CameraView reports BoomPhase and the
 * boom is not held. BoomMike or BOOOM hold it, and MikeResetti restores the rotation saved in
 * Start and frees it.
 */
using UnityEngine;

public class BoomBehaviour : MonoBehaviour {

	public float BoomSpeed = 20f;
	public bool Held;
	public Quaternion StartRotation;
	public GameObject Cameraview;

	// Use this for initialization
	void Start () {

	StartRotation = transform.rotation;
	Cameraview = GameObject.Find("CameraView");
	}
	
	// Update is called once per frame
	void Update () {

		if (Cameraview.GetComponent<CameraView>().BoomPhase && !Held){
		transform.Rotate(0f,0f,-Time.deltaTime * BoomSpeed);
		}
	}

	void BoomMike(){
	Held = true;
	}

	void BOOOM(){
	Held = true;
	}

	void MikeResetti(){
	transform.rotation = StartRotation;
	Held = false;
	}
}

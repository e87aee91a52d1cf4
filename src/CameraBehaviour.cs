/*
 * Moves this object by keyboard input plus a random drift while CameraView reports GameRunning,
 * then clamps its position to the minX..maxX, minY..maxY box.
 */
using UnityEngine;

public class CameraBehaviour : MonoBehaviour {

	public Vector3 XMove;
	public Vector3 YMove;
	public float Speed = 4f;
	public float RotationSpeed = 100f;
	public float minX = -8f;
	public float minY = -0.84f;
	public float maxX = 6f;
	public float maxY = 6f;
	public float Movetime;
	public float ShakeAmmount = 3f;
	public float RanTimer;
	public float RanChangeY;
	public float RanChangeX;
	public GameObject Cameraview; 

	// Use this for initialization
	void Start () {

	RanChangeX = Random.Range(4,10);
	RanChangeY = Random.Range(4,10);	
	Cameraview = GameObject.Find("CameraView");
	}
	
	// Update is called once per frame
	void Update () {

	if (Cameraview.GetComponent<CameraView>().GameRunning){

	RanTimer += Time.deltaTime;
	if (RanTimer > RanChangeX)	{
	RanTimer = 0;	
	// Each bound is an int from 4 to 9, so the drift ranges from -9 to 8 and can reverse; a
	// negative RanChangeX is passed by RanTimer on the next frame, which redraws the drift again.
	RanChangeX = Random.Range(-Random.Range(4,10),Random.Range(4,10));
	RanChangeY = Random.Range(-Random.Range(4,10),Random.Range(4,10));
	}


	//Vertical Keyboard Input
	float ivert = (Input.GetAxis("Vertical")*Speed) +RanChangeY;
	
	//Horizontal Keyboard Input
	float iHorz = (Input.GetAxis("Horizontal")*Speed) +RanChangeX;
	

	//Lock Time	
	ivert *= Time.deltaTime;
	// Turns the per-second rate into a step: axis 1, Speed 4 and drift 5 at 0.02 s give a 0.18
	// unit move.
	iHorz *= Time.deltaTime;

	//Apply Movements
	transform.Translate(iHorz,ivert,0);

	Vector3 pos = transform.position;
	
	pos.x = Mathf.Clamp(pos.x,minX,maxX);
	pos.y = Mathf.Clamp(pos.y,minY,maxY);

	transform.position = pos;

	}//GameRunning
		
		
	}//Update

}//Class

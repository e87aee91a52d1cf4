/*
 * Moves a ground tile by GroundSpeed per frame while GroundMoving is set. It spawns one copy of
 * GroundPrefab GroundScaleX further along x once it reaches GroundStart, and destroys itself at
 * GroundEnd.
 */
using UnityEngine;

public class GroundMovement : MonoBehaviour {

public bool GroundMoving;
public float GroundSpeed = 0.1f;
public float GroundPos;
public GameObject GroundPrefab;
public bool CreatedGround;
public float GroundScaleX;
public float GroundStart;
public float GroundEnd;

	// Use this for initialization
	void Start () {

	GroundScaleX = transform.localScale.x;
	GroundPos = transform.position.x;


	}
	
	// Update is called once per frame
	void Update () {
		if(GroundMoving){
		MovingGround();
		}

		if (transform.position.x <= GroundStart && !CreatedGround){

			Instantiate(GroundPrefab,new Vector3(transform.position.x + GroundScaleX,transform.position.y,transform.position.z),transform.rotation);
			CreatedGround = true;
		}


		if (transform.position.x <= GroundEnd){

		Destroy (gameObject);

		}	
	}


	public void MovingGround(){
		// The step is per frame and not scaled by Time.deltaTime, so the speed depends on frame
		// rate.
		transform.Translate(new Vector2(GroundSpeed,0));
	}
}

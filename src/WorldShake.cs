using UnityEngine;

public class WorldShake : MonoBehaviour {

	public float ShakeAmmount = 5;
	Vector3 StartPosition;
	// Use this for initialization
	void Start () {
		StartPosition = transform.position;

	}
	
	// Update is called once per frame
	void Update () {


	float ivert = Random.Range(-ShakeAmmount,ShakeAmmount);
		
	float iHorz = Random.Range(-ShakeAmmount,ShakeAmmount);

	
	//Apply Movements
	transform.position = StartPosition;
	// The offset is up to ShakeAmmount per axis in local space.
	transform.Translate(iHorz,ivert,0);
	}
}

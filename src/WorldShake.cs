using UnityEngine;

public class WorldShake : MonoBehaviour {

	public float ShakeAmmount = 5;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {


	float ivert = Random.Range(-ShakeAmmount,ShakeAmmount);
		
	float iHorz = Random.Range(-ShakeAmmount,ShakeAmmount);

	
	//Apply Movements
	transform.Translate(iHorz,ivert,0);
	}
}

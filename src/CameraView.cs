/*
 * Tracks Score and remaining tape (Stock) for a running take. Score rises while the character is
 * inside the trigger and no boom is in view, and tape drains over time, faster when out of frame
 * or with the boom showing. Trigger callbacks set InFrame and BoomMike. Messages from other
 * objects call AddPoints, StockLoss and StartGame, and EndGame picks one UIManager result message.
 */
using UnityEngine;
using HutongGames.PlayMaker;

public class CameraView : MonoBehaviour {

	public GameObject BoomAxis;
	public bool BoomMike;
	public bool InFrame = true;
	public bool CameraPhase = true;
	public float Stock = 100;
	public bool GameRunning;
	public float Difficulty = 5;
	public GameObject UIMan;
	public GameObject CrossHair;
	public bool BoomPhase;
	public bool WalkPhase;
	public bool StabPhase;
	public GameObject ReturnKey;
	public GameObject Arrows;
	public AudioClip Foley;



	public float Score;

	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {

		if (BoomMike){
		ReturnKey.SetActive (true);		
		}else {
		ReturnKey.SetActive (false);
		}

		if (Score >10){
		BoomPhase = true;
		}

		if (Score >25 && !WalkPhase){

		audio.playOnAwake = false;

		WalkPhase = true;

		audio.clip = Foley;
		audio.Play();

		}

		if (Score >50){

		StabPhase = true;
		}

		//Clamp Lower Limit to 0
		if (Stock <= 0){
		Stock = 0;
		}

		//Clamp Top limit
		if (Score >= 100){
		Score =100;
		}

	// The clamps above run before this frame's changes, so UIManager may briefly read Score above
	// 100 or Stock below 0.
	if (GameRunning){

		//If in Frame		
		if (InFrame){
			// With Difficulty 5, in frame and no boom, Score gains 0.8 plus 0.2 per second; out of
			// frame, Stock loses 0.4 plus the flat 1 per second.
			Score += Time.deltaTime * (4f/Difficulty);
			Arrows.SetActive(false);

		} else {
			Stock -= Time.deltaTime * (2f/Difficulty);
			Arrows.SetActive(true);
		}
		//IF TAPE = 0 OR SCORE MAXED
		if (Stock <= 0 || Score >= 100){
		EndGame();
		}
	//Regular decrease over time
	Stock -= Time.deltaTime;
		
		//If boom in View
		if (BoomMike){
		Stock -= Time.deltaTime*Difficulty;
			
			if (Input.GetKeyDown (KeyCode.Return)){
			BoomAxis.BroadcastMessage("MikeResetti");
			BoomMike = false;
			}
					
		} else {
		Score += Time.deltaTime * (1/Difficulty);
		}

	} //GameRunning
		
}//Update

void OnTriggerExit(Collider Col)
{
Debug.Log("Something");
if(Col.gameObject.tag =="Character"){
InFrame = false;
CrossHair.BroadcastMessage("PaintItRed");
}
}


void OnTriggerEnter(Collider Col)
	{
	if(Col.gameObject.tag =="Character"){
	
	InFrame = true;
	CrossHair.BroadcastMessage("PaintItBlack");
		
	}

	if(Col.gameObject.name =="BoomMike"){
	BoomMike = true;
	BoomAxis.BroadcastMessage("BOOOM");
	}

	
}//OnTriggerEnter

void EndGame(){
GameRunning = false;
		// Score 60 gives EndGameAlmost and 19 gives EndGameUtterFailure; EndGameActivate follows
		// every result.
		if (Score >= 99){
		UIMan.GetComponent<UIManager>().BroadcastMessage("EndGameSuccess");
		}else if (Score > 59){
		UIMan.GetComponent<UIManager>().BroadcastMessage("EndGameAlmost");
		}else if (Score >19){
		UIMan.GetComponent<UIManager>().BroadcastMessage("EndGameFailure");
		} else{
		UIMan.GetComponent<UIManager>().BroadcastMessage("EndGameUtterFailure");
		}
		UIMan.GetComponent<UIManager>().BroadcastMessage("EndGameActivate");





}

void AddPoints(float points){
Score = Score +points;

}

/// <summary>
/// Adds its argument, so a negative value removes tape.
/// </summary>
void StockLoss(float feet){
Stock = Stock +feet;
}

void StartGame(){
GameRunning = true;
}
}

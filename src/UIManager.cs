/*
 * Mirrors CameraView's Score and Stock into text each frame and hides ten tape icons as tape
 * drops. CameraView's EndGame calls one result method to set the closing message, then
 * EndGameActivate to show it.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIManager : MonoBehaviour {

	public GameObject ScoreMan;
	public float ScoreUI;
	
	public float TapeLeft;
	public GameObject Tape1;
	public GameObject Tape2;
	public GameObject Tape3;
	public GameObject Tape4;
	public GameObject Tape5;
	public GameObject Tape6;
	public GameObject Tape7;
	public GameObject Tape8;
	public GameObject Tape9;
	public GameObject Tape10;
	public GameObject ScoreText;
	public GameObject StockText;
	private Text ScoreTxt;
	private Text TapeTxt;
	public GameObject EndGameUI;
	private Text EndGameTxt;

	// Use this for initialization
	void Start () {
	ScoreTxt = ScoreText.gameObject.GetComponent<Text>();
	TapeTxt = StockText.gameObject.GetComponent<Text>();
	// GameObject.Find only returns active objects, so EndGameText and Tape1 to Tape10 must be
	// active when Start runs.
	EndGameUI = GameObject.Find ("EndGameText");
	EndGameTxt = EndGameUI.gameObject.GetComponent<Text>();

	Tape1 = GameObject.Find ("Tape1");
	Tape2 = GameObject.Find ("Tape2");
	Tape3 = GameObject.Find ("Tape3");
	Tape4 = GameObject.Find ("Tape4");
	Tape5 = GameObject.Find ("Tape5");
	Tape6 = GameObject.Find ("Tape6");
	Tape7 = GameObject.Find ("Tape7");
	Tape8 = GameObject.Find ("Tape8");
	Tape9 = GameObject.Find ("Tape9");
	Tape10 = GameObject.Find ("Tape10");
	
	}


	// Update is called once per frame
	void Update () {
		// Looks up the component every frame, so ScoreMan must carry a CameraView.
		ScoreUI = ScoreMan.gameObject.GetComponent<CameraView>().Score;
		ScoreTxt.text = "Metascore=  " + Mathf.RoundToInt(ScoreUI);

		TapeLeft = ScoreMan.gameObject.GetComponent<CameraView>().Stock;
		TapeTxt.text = "Tape=" + Mathf.RoundToInt(TapeLeft)+ "ft";

		// Each icon stands for 10 ft: Stock 47.3 shows Tape=47ft and hides Tape10 through Tape6.
		// Nothing here reactivates them.
		if (TapeLeft <=90){
		Tape10.gameObject.SetActive(false);
		}
		if (TapeLeft <=80){
		Tape9.gameObject.SetActive(false);
		}
		if (TapeLeft <=70){
		Tape8.gameObject.SetActive(false);
		}
		if (TapeLeft <=60){
		Tape7.gameObject.SetActive(false);
		}
		if (TapeLeft <=50){
		Tape6.gameObject.SetActive(false);
		}
		if (TapeLeft <=40){
		Tape5.gameObject.SetActive(false);
		}
		if (TapeLeft <=30){
		Tape4.gameObject.SetActive(false);
		}
		if (TapeLeft <=20){
		Tape3.gameObject.SetActive(false);
		}
		if (TapeLeft <=10){
		Tape2.gameObject.SetActive(false);
		}
		// Tape1 uses 1 rather than 0, so the last icon goes before Stock reaches zero.
		if (TapeLeft <=1){
		Tape1.gameObject.SetActive(false);
		}

	}

	public void EndGameSuccess(){
	Debug.Log("Oscars!!!");
	EndGameTxt.text = "Wrap it up! Straight to the Oscars!";
	// Enables the Text component only; the object itself becomes active in EndGameActivate.
	EndGameUI.GetComponent<Text>().enabled = true;
	
	}

	public void EndGameAlmost(){
	Debug.Log("Pretty good movie");
	EndGameTxt.text = "Out of tape! We got ourselves a pretty decent movie anyway!";
	EndGameUI.GetComponent<Text>().enabled = true;

	}
	public void EndGameFailure(){
	Debug.Log("OK Moovie");
	EndGameTxt.text = "Out of Tape! This one goes straigh to video!";
	EndGameUI.GetComponent<Text>().enabled = true;
	}
	public void EndGameUtterFailure(){
	Debug.Log("Crappy Movie");
	EndGameTxt.text = "Out of tape! People will definitely watch it, to laugh at how bad it is";
	EndGameUI.GetComponent<Text>().enabled = true;
	}

	public void EndGameActivate(){
	EndGameUI.SetActive(true);
	}

	public void Foley(){
	// Plays this object's own AudioSource, separate from the Foley clip that CameraView plays.
	audio.Play();
	}

}

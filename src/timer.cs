/*
 * Counts down a time limit for the current stage and shows it as minutes, seconds and hundredths.
 * Start picks the limit from the saved "Levelup" value, and Update subtracts frame time. At zero
 * or below, it shows "Time's UP" and tells GameManager that time is over.
 */
using UnityEngine;
using UnityEngine.UI;
public class timer : MonoBehaviour {
	public	Text  myTime;
	public float timeLeft;
	float milliSeconds=0;
	void Start () {
		
		// A value outside 0 to 16 leaves timeLeft at whatever value was set on the component.
		if(PlayerPrefs.GetInt("Levelup")==0){
			timeLeft = 80;
		}
		else if(PlayerPrefs.GetInt("Levelup")==1){
			timeLeft = 100;
		}
		if(PlayerPrefs.GetInt("Levelup")==2){
			timeLeft=100;
		}
		if(PlayerPrefs.GetInt("Levelup")==3){
			timeLeft=110;
		}
		if(PlayerPrefs.GetInt("Levelup")==4){
			timeLeft=150;
		}
		if(PlayerPrefs.GetInt("Levelup")==5){
			timeLeft=150;
		}
		if(PlayerPrefs.GetInt("Levelup")==6){
			timeLeft=150;
		}
		if(PlayerPrefs.GetInt("Levelup")==7){
			timeLeft=160;
		}
		if(PlayerPrefs.GetInt("Levelup")==8){
			timeLeft=180;
		}
		if(PlayerPrefs.GetInt("Levelup")==9){
			timeLeft=175;
		}
		if(PlayerPrefs.GetInt("Levelup")==10){
			timeLeft=170;
		}
		if(PlayerPrefs.GetInt("Levelup")==11){
			timeLeft=165;
		}
		if(PlayerPrefs.GetInt("Levelup")==12){
			timeLeft=160;
		}
		if(PlayerPrefs.GetInt("Levelup")==13){
			timeLeft=165;
		}
		if(PlayerPrefs.GetInt("Levelup")==14){
			timeLeft=170;
		}
		if(PlayerPrefs.GetInt("Levelup")==15){
			timeLeft=175;
		}
		if(PlayerPrefs.GetInt("Levelup")==16){
			timeLeft=180;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		timeLeft -= Time.deltaTime;
				// For example, timeLeft 125.4 gives minute 2 and second 5.
				float  minute = Mathf.Floor(timeLeft / 60);
				float  second = Mathf.Floor(timeLeft - minute * 60);
				
		
		// The hundredths field is its own counter and is not taken from timeLeft. It adds
		// deltaTime × 100 and goes back to 0 once it passes 99.
		milliSeconds = milliSeconds + (Time.deltaTime * 100);
		
		if (milliSeconds > 99) {
			milliSeconds = 0;
		}
		myTime.text = string.Format("{00:00}:{01:00}:{02:00}",minute,second,milliSeconds);
		// Nothing disables this component, so once time runs out, TimerGameOver is sent again
		// every frame while timeLeft keeps falling below zero.
		if(timeLeft <= 0){
			myTime.text= "Time's UP";
		GameObject.Find ("GameManager").SendMessage ("TimerGameOver");
		}
	}
}

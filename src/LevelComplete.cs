/*
 * Drives the level selection buttons and their back button. Each button's name is its level
 * number, and a button is enabled only when that number is below the saved "Level" value, which is
 * first set to 2. A press saves the chosen index as "Levelup" and loads scene 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelComplete : MonoBehaviour {
	public int num;
	public AudioSource btnSound;
	private Button myButton;
	void Awake(){
		if (gameObject.GetComponent<Button>()) {
			myButton = GetComponent<Button>();		
			// The button's name must parse as an integer, or int.Parse throws.
			num = int.Parse(myButton.name);	
		}
	}
	void  Start ()  {
		GameObject.Find("admob").SendMessage ("RequestInterstitial");
		if (PlayerPrefs.GetInt ("Level") == 0) {
			PlayerPrefs.SetInt ("Level",2);
		}
		if (myButton) {
			// For example, with "Level" at 2, button "1" is enabled and button "2" is not.
			if (num < PlayerPrefs.GetInt ("Level")) {
				myButton.interactable=true;
			}else{
				myButton.interactable=false;
			}
		}

		
	}
	void Update(){
		
	}
	public void BtnControl(int level){
		if (PlayerPrefs.GetInt ("sound") == 1) {
			btnSound.Play();
		}
		Application.LoadLevel(3);
		PlayerPrefs.SetInt("Levelup",level);
	}
	public void BtnBack(string btnback){
		if (PlayerPrefs.GetInt("sound") == 1) {
			btnSound.Play();
		}
		if (btnback == "back") {
			GameObject.Find ("admob").SendMessage ("ShowInterstitial");
			GameObject.Find ("admob").SendMessage ("RequestInterstitial");
			Application.LoadLevel (0);
		}
	}
	
}

/*
 * Handles the button presses of the main menu, the pause menu, the game over panel and the level
 * up panel. It decides what a press means by which of those panels GameObject.Find can locate. One
 * "sound" preference gates both the music and the button clicks. Awake sets that preference to 1
 * on first launch, and the pause button sets Time.timeScale to 0 until Resume or another path sets
 * it back to 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class UIController : MonoBehaviour {
	public Toggle Tmusic,Sounds;
	public AudioSource Musix,btnSound;
	public GameObject MainCamera;

	// Use this for initialization
	public void Start () {
		GameObject.Find ("admob").SendMessage ("RequestInterstitial");
		UnityEngine.Advertisements.Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false); 
		// Time.timeScale is reset here because a scene can be loaded while the game is paused at
		// 0.
		Time.timeScale = 1;
	}
	
		IEnumerator  ShowAdWhenReady() {
			// Checks once per frame until an ad is ready, then shows it.
			while (!UnityEngine.Advertisements.Advertisement.IsReady())
			yield return null;
			
			UnityEngine.Advertisements.Advertisement.Show();
			
			
		}		
	
		void Awake () {
			// "first_time" reads 0 only before it has been set, so sound defaults to on for the
			// first launch, and later launches keep the saved choice.
			if(PlayerPrefs.GetInt("first_time")==0){
			PlayerPrefs.SetInt("sound",1);
			PlayerPrefs.SetInt("first_time",1);
		}
		CheckSoundToggle();
		if(PlayerPrefs.GetInt("sound")==1){
			Tmusic.isOn = true;
			Musix.Play();
		}
		else{
			Tmusic.isOn = false;
			Musix.Stop();
		}
	}
	void CheckSoundToggle(){
		if(PlayerPrefs.GetInt("sound")==1){
			// The Sounds toggle is synced only in scene 0, where it exists.
			if(Application.loadedLevel==0)
			{Sounds.isOn=true;}
		}
		else{
			if(Application.loadedLevel==0)
			{Sounds.isOn=false;}
			}

	}
	// calling and close submenu
	public void BtnControl(string btnName) {
		if (GameObject.Find ("MainMenu")) {
						if (btnName == "Play") {
						GameObject.Find ("admob").SendMessage ("ShowInterstitial");
						GameObject.Find ("admob").SendMessage ("RequestInterstitial");
						if (PlayerPrefs.GetInt ("sound") == 1) {
								btnSound.Play ();
						}
						Application.LoadLevel ("LevelSelection");	
			} else if (btnName == "Rate") {
				if (PlayerPrefs.GetInt ("sound") == 1) {
					btnSound.Play ();
				}		
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.archerygame");
			} else if (btnName == "More") {
				if (PlayerPrefs.GetInt ("sound") == 1) {
					btnSound.Play ();
				}			
				Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
			}		
		} else if (GameObject.Find ("PauseMenu")) {
			if (btnName == "Resume") {
				if (PlayerPrefs.GetInt ("sound") == 1) {
					btnSound.Play ();
				}				
				// Resume also sets timeScale back to 1, so movement, the timer and WaitForSeconds
				// run again.
				GameObject.Find("GameManager").SendMessage("UnLoadMenu",1);
				Time.timeScale = 1.0f;
			} else if (btnName == "Retry") {
				if (PlayerPrefs.GetInt ("sound") == 1) {
					btnSound.Play ();
				}			
				GameObject.Find("GameManager").SendMessage("UnLoadMenu",1);
				// timeScale is not reset here; this component's Start sets it to 1 when it runs in
				// the reloaded scene.
				Application.LoadLevelAsync(Application.loadedLevel);
			} else if (btnName == "Main"){
				if (PlayerPrefs.GetInt ("sound") == 1) {
					btnSound.Play ();
				}
				Time.timeScale=1.0f;
				GameObject.Find("GameManager").SendMessage("UnLoadMenu",1);
				Application.LoadLevelAsync(0);
				
			}		
		}
		// This chain runs whatever the first chain matched. With no GameOver or LevelUp panel
		// present, the final else branch also runs for main menu and pause presses.
		if(GameObject.Find("GameOver")) {
			if (btnName == "Retry") {
				if (PlayerPrefs.GetInt ("sound") == 1) {
					btnSound.Play ();
				}
				GameObject.Find("GameManager").SendMessage("UnLoadMenu",1);
				Application.LoadLevelAsync(Application.loadedLevel);
			} else if (btnName == "Main") {
				if (PlayerPrefs.GetInt ("sound") == 1) {
					btnSound.Play ();
				}		
				Application.LoadLevel("LiveMainMenu");
			} 
		} else if(GameObject.Find ("LevelUp")) {
			Debug.Log ("Level complete");
			if (btnName == "Next") {
				// After the last stage, 15, this returns to scene 0. Otherwise it advances "Levelup"
				// and reloads scene 3, which reads it.
				if(PlayerPrefs.GetInt("Levelup")==15)
				{	Application.LoadLevel(0);	}
				else {
					GameObject.Find ("GameManager").SendMessage ("UnLoadMenu", 3);
					// For example, "Levelup" 4 becomes 5, and scene 3 then shows Levels[5] and
					// gives the timer 150 seconds.
					PlayerPrefs.SetInt("Levelup",PlayerPrefs.GetInt("Levelup")+1);
					Application.LoadLevel (3);	}	
			} else if (btnName == "Main") {
				if (PlayerPrefs.GetInt ("sound") == 1) {
					btnSound.Play ();
				}
				Debug.Log("main button press");					
				Application.LoadLevel ("LiveMainMenu");
			} else if (btnName == "Retry") {
				if (PlayerPrefs.GetInt ("sound") == 1) {
					btnSound.Play ();
				}
				Time.timeScale=1.0f;
				GameObject.Find("GameManager").SendMessage("UnLoadMenu",1);
				Application.LoadLevelAsync(Application.loadedLevel);
			}
		}else {
			if (PlayerPrefs.GetInt ("sound") == 1) {
				btnSound.Play ();
			}
			if (btnName == "Pause") {
				// The ad coroutine starts before the panel check, so it runs even when the pause
				// is refused.
				StartCoroutine(ShowAdWhenReady());
					if(GameObject.Find("PauseMenu")||GameObject.Find("LevelUp")||GameObject.Find("GameOver"))
					{	return;	}
				GameObject.Find("GameManager").SendMessage("LoadMenu",1);
				// With timeScale at 0, Time.deltaTime is 0, which freezes the rider, the timer and
				// scaled waits.
				Time.timeScale=0.0f;	
			} 
		}
	}
	/// <summary>
	/// Both toggles write the same "sound" key. Turning either one off pauses the music and also
	/// mutes the button clicks that check that key.
	/// </summary>
	public void ToggleMusic(){
		if(Tmusic.isOn){
			PlayerPrefs.SetInt ("sound", 1);
			Musix.Play();
		}
		else{
			PlayerPrefs.SetInt ("sound", 0);
			Musix.Pause();
		}
	}
	public void ToggleSound(){
		if(Sounds.isOn){
			PlayerPrefs.SetInt ("sound", 1);
			Musix.Play();
		}
		else{
			PlayerPrefs.SetInt ("sound", 0);
			Musix.Pause();
		}
	}
}

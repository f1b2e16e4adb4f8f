/*
 * Shows the stage saved under the "Levelup" preference and asks the object named "GameManager" to
 * place the player there. Awake activates the matching entry of Levels, and Start then sends
 * "playerPosition" for any saved value from 0 to 16. ChangeLevel swaps the active stage object by
 * index, sends the same message, and then runs Start again.
 */
using UnityEngine;

public class GameStart : MonoBehaviour {
	/// <summary>
	/// Indexed directly by the saved "Levelup" value, so it needs an entry at every index that
	/// value can reach, starting at 0.
	/// </summary>
	public GameObject[] Levels;

	void Awake()
	{
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so on a first run Levels[0] is shown.
		Levels[PlayerPrefs.GetInt ("Levelup")].SetActive (true);

	}
	// Use this for initialization
	void Start ()
	{	
		// Each branch sends the same message, so the only effect of the chain is that a saved
		// value outside 0 to 16 sends nothing.
		if (PlayerPrefs.GetInt("Levelup") == 0) {
									
			GameObject.Find ("GameManager").SendMessage ("playerPosition");
			
		} 
		else if (PlayerPrefs.GetInt("Levelup") == 1) {
			
			GameObject.Find ("GameManager").SendMessage ("playerPosition");
		} 
		else if (PlayerPrefs.GetInt("Levelup") == 2) {
			
			GameObject.Find ("GameManager").SendMessage ("playerPosition");
		} 
		else if (PlayerPrefs.GetInt("Levelup") == 3) {
			
			GameObject.Find ("GameManager").SendMessage ("playerPosition");
		} 
		else if (PlayerPrefs.GetInt("Levelup") == 4) {
			
			GameObject.Find ("GameManager").SendMessage ("playerPosition");
		} 
		else if (PlayerPrefs.GetInt("Levelup") == 5) {
			
			GameObject.Find ("GameManager").SendMessage ("playerPosition");
		} 
		else if (PlayerPrefs.GetInt("Levelup") == 6) {
			
			GameObject.Find ("GameManager").SendMessage ("playerPosition");
		} 
		else if (PlayerPrefs.GetInt("Levelup") == 7) {
			
			GameObject.Find ("GameManager").SendMessage ("playerPosition");
		} 
		else if (PlayerPrefs.GetInt("Levelup") == 8) {
			
			GameObject.Find ("GameManager").SendMessage ("playerPosition");
		} 
		else if (PlayerPrefs.GetInt("Levelup") == 9) {
			
			GameObject.Find ("GameManager").SendMessage ("playerPosition");
		} 
		else if (PlayerPrefs.GetInt("Levelup") == 10) {
			
			GameObject.Find ("GameManager").SendMessage ("playerPosition");
		} 
		else if (PlayerPrefs.GetInt("Levelup") == 11) {
			
			GameObject.Find ("GameManager").SendMessage ("playerPosition");
		} 
		else if (PlayerPrefs.GetInt("Levelup") == 12) {
			
			GameObject.Find ("GameManager").SendMessage ("playerPosition");
		} 
		else if (PlayerPrefs.GetInt("Levelup") == 13) {
			
			GameObject.Find ("GameManager").SendMessage ("playerPosition");
		} 
		else if (PlayerPrefs.GetInt("Levelup") == 14) {
			
			GameObject.Find ("GameManager").SendMessage ("playerPosition");
		} 
		else if (PlayerPrefs.GetInt("Levelup") == 15) {
			
			GameObject.Find ("GameManager").SendMessage ("playerPosition");
		} 
		else if (PlayerPrefs.GetInt("Levelup") == 16) {
			
			GameObject.Find ("GameManager").SendMessage ("playerPosition");
		} 
	
		
			}
	/// <summary>
	/// The level must be at least 1: ChangeLevel(3) hides Levels[2] and shows Levels[3]. It does
	/// not write "Levelup", so the Start call below still branches on the saved value, and with a
	/// value from 0 to 16 it sends "playerPosition" a second time.
	/// </summary>
	public void ChangeLevel(int level){
		Levels[level-1].SetActive(false);
		Levels[level].SetActive(true);
		GameObject.Find("GameManager").SendMessage("playerPosition");
		Start();
	}
}

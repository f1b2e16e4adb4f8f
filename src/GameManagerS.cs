/*
 * Runs one hunting level: it tracks player health and the count of animals hunted, shows both on
 * sliders and text, and ends the level with a game-over or level-complete menu. The stored
 * "Levelup" key picks each level's kill target, spawn point and objective text, and the same
 * targets are repeated in EnemyCount, playerPosition and ObjectiveText. Other objects report
 * damage through CalculatePlayerHealth, kills through EnemyCount, and time running out through
 * TimerGameOver. Each ending hides the Actionpreset object, waits, opens a menu from the menues
 * array, starts an ad and sets Time.timeScale to 0. UnLoadMenu closes a menu and may restore time.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class GameManagerS : MonoBehaviour {

	/// <summary>
	/// Current player health, starting at 50. playerPosition also uses it as the health slider's
	/// maximum, so any damage taken before that call lowers the maximum.
	/// </summary>
	public float health = 50f;
	 int TotalEnemy;
    /// <summary>
    /// Animals hunted so far in the current level. EnemyCount adds to it and sets it back to 0 once
    /// the level's target is reached.
    /// </summary>
    private int EnemyCounter ; 
    public Slider PlayerHealth;
    public Slider EnemyHealth;
    public AudioClip player_die;
    public GameObject player;
    public Text player_health;
    public Text Enemy_health;
    public Text Total_Enemy;
	
	public GameObject player_hourse;
    public GameObject[] PlayerPoints;
	/// <summary>
	/// Set once GameOver gets past its delay, so the death sound, menu, ad and time freeze happen
	/// only once even if GameOver is started twice.
	/// </summary>
	bool is_die;
	
	//Blood animation fire in player peach
	public GameObject player_position_blood;
	public GameObject blood_prefab;
	/// <summary>
	/// Set after the first burst of blood prefabs, so a second death never spawns more.
	/// </summary>
	bool is_blood;
	
	public GameObject Actionpreset;
	/// <summary>
	/// Set by CalculatePlayerHealth or TimerGameOver on the first ending. Later calls return early,
	/// so only one GameOver coroutine is started.
	/// </summary>
	bool is_GameOver;
	bool is_LevelComplete;

	/// <summary>
	/// Menu roots indexed by LoadMenu and UnLoadMenu. This class uses index 2 for game over and
	/// index 3 for level complete, so the array needs at least four entries.
	/// </summary>
	public GameObject[] menues;
	
	int target_enemy;
	
	// ObjectiveText
	public Text objectiveText;

    void Start()
    {
        // Sets up Unity Ads with test mode off. ShowAdWhenReady relies on this, because it waits
        // on Advertisement.IsReady before showing an ad.
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
	
        // Fills in the objective text at scene start. ObjectiveText does nothing outside the
        // "GamePlay" scene.
        ObjectiveText();
        Debug.Log("Level :"+PlayerPrefs.GetInt("Levelup"));
    }
	
	void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape quits the application only when an active object named "MainMenu" exists or
            // the loaded scene is "MainMenu". In any other scene, Escape is ignored here.
            if (GameObject.Find("MainMenu") || Application.loadedLevelName == "MainMenu")
            {
                Application.Quit();
            }
        }
    }
   
	public void CalculatePlayerHealth(float hp){
		
		// hp is subtracted, so a positive value is damage. For example, 50 with hp 20 leaves 30,
		// and a further hp 40 leaves -10.
		health -= hp;
		
		// The slider keeps the raw value, which may be negative. The Slider clamps what it shows
		// to its own minimum and maximum.
		PlayerHealth.value = health;
		 
		// At or below zero the label reads "0" and not a negative number. In the example above,
		// -10 shows as "0".
		if (health <= 0f) {
			player_health.text = "0";
		} else {
			player_health.text = health.ToString();
		}
		
		
		// These three SendMessage calls pass fixed values to the object named "Player" on every
		// hit, whatever hp was. SendMessage reports an error by default if no script on that
		// object has a matching method.
		GameObject.Find ("Player").SendMessage ("Health", 1);
		GameObject.Find ("Player").SendMessage ("Health", 30);
		GameObject.Find ("Player").SendMessage ("PlayerHealath", 30f);
		
		// Death is checked after the UI update, so the bar and label already show the final value
		// before the game-over path starts.
		if(health <= 0)
		{
			// Further hits after death return here, so the blood and GameOver coroutine start only
			// once.
			if(is_GameOver)
				return;
			
			is_GameOver = true;
			
			if(!is_blood)
			{
				// Spawns four copies of blood_prefab at the blood marker's position, using the
				// player's rotation.
				for(int i = 0 ; i < 4 ; i ++)
				{
					Instantiate(blood_prefab,player_position_blood.transform.position, player.transform.rotation);
				}	
				
				is_blood = true;
			}
			
			
			StartCoroutine(GameOver());
			
			Debug.Log("Player dead");
		}
	}
	 
	 
	/// <summary>
	/// Ends the game without the blood effect, sharing the is_GameOver guard with
	/// CalculatePlayerHealth. Whichever call comes first starts the only GameOver coroutine.
	/// </summary>
	public void TimerGameOver() {
		
		if(is_GameOver)
				return;
			
			is_GameOver = true;
			
			StartCoroutine(GameOver());
			
	}
	
	
	/// <summary>
	/// Yields null each frame until an ad is ready, then shows it. A null yield still resumes after
	/// Time.timeScale is set to 0, so this polling keeps going after the callers freeze time.
	/// </summary>
	IEnumerator ShowAdWhenReady()
    {
        while (!Advertisement.IsReady())
            yield return null;
        Advertisement.Show();
    }
	
	/// <summary>
	/// Hides Actionpreset at once, then waits before showing the menu. WaitForSeconds uses scaled
	/// time, so the 2-second wait only ends while Time.timeScale is above 0.
	/// </summary>
	IEnumerator GameOver()
    {
		Actionpreset.SetActive(false);
		
		yield return new WaitForSeconds(2f);
		
		// Even if two GameOver coroutines were running, is_die lets only the first to finish play
		// the sound, open menu 2, start the ad and freeze time.
		if(!is_die)
		{
			// Plays through the legacy audio shortcut, which needs an AudioSource on this
			// GameObject.
			audio.PlayOneShot(player_die);
			LoadMenu(2);
			StartCoroutine(ShowAdWhenReady());
			// Time is frozen last, after the sound and the ad coroutine have started. UnLoadMenu
			// sets it back to 1.
			Time.timeScale = 0;
			is_die = true;
		}
    }


	/// <summary>
	/// Shows a menu and hides Actionpreset. index must be a valid position in menues, or the array
	/// access throws.
	/// </summary>
	public void LoadMenu(int index) {
		
		Actionpreset.SetActive(false);
		// SetActiveRecursively turns on the menu root and every child, including children that
		// were saved inactive.
		menues[index].SetActiveRecursively(true);
	}
	public void UnLoadMenu(int index) {
        
        // GameObject.Find only returns active objects. So when an active "GameOver" or "PauseMenu"
        // object is still present, the menu closes but time stays frozen.
        if (GameObject.Find("GameOver") || GameObject.Find("PauseMenu"))
        {
            Actionpreset.SetActive(true);
            menues[index].SetActiveRecursively(false);
        }
        else
        {
		// Only when neither of those objects is active does closing a menu also set Time.timeScale
		// back to 1 and resume play.
		Actionpreset.SetActive(true);
		menues[index].SetActiveRecursively(false);
		Time.timeScale = 1;
    }
	}
    /// <summary>
    /// Adds enemy to the kill count and lowers the enemy slider by the same amount, so the slider
    /// counts down from the target set in playerPosition. For example, target 5 with two calls of 1
    /// gives counter 2 and slider 3.
    /// </summary>
    public  void EnemyCount(int enemy) 
    {
        EnemyCounter += enemy;
        Enemy_health.text = EnemyCounter.ToString();
        EnemyHealth.value = EnemyHealth.value - enemy;
        Debug.Log("EnemyCounter == " + EnemyCounter);
        // Each branch compares the running total to the level's target using exact equality. For
        // "Levelup" values outside 0 to 15, no branch matches and the level never completes here.
        if (PlayerPrefs.GetInt("Levelup") == 0)
        {
            // Level 0 needs 5 kills. On reaching it, the counter goes back to 0 before the
            // level-complete steps run, so later calls in this level start again from 0.
            if (EnemyCounter == 5)
            {
                EnemyCounter = 0;
                Debug.Log(PlayerPrefs.GetInt("Level"));
            
                PlayerPrefSet();
                Debug.Log(PlayerPrefs.GetInt("Level"));
                StartCoroutine(Menu());
            }
        }
        else if (PlayerPrefs.GetInt("Levelup") == 1)
        {
            // Targets from here on match the target_enemy values in playerPosition and the
            // objective strings: 7, 8, 9, 11, 11, 14, four levels of 13, then 15 to 19.
            if (EnemyCounter == 7)
            {
                 EnemyCounter = 0;
                PlayerPrefSet();
                StartCoroutine(Menu());
            }
        }
		else if (PlayerPrefs.GetInt("Levelup") == 2)
        {
            if (EnemyCounter == 8)
            {
                 EnemyCounter = 0;
                PlayerPrefSet();
                StartCoroutine(Menu());
            }
        }
		else if (PlayerPrefs.GetInt("Levelup") == 3)
        {
            if (EnemyCounter == 9)
            {
                 EnemyCounter = 0;
                PlayerPrefSet();
                StartCoroutine(Menu());
            }
        }
		else if (PlayerPrefs.GetInt("Levelup") == 4)
        {
            if (EnemyCounter == 11)
            {
                 EnemyCounter = 0;
                PlayerPrefSet();
                StartCoroutine(Menu());
            }
        }
		else if (PlayerPrefs.GetInt("Levelup") == 5)
        {
            if (EnemyCounter == 11)
            {
                 EnemyCounter = 0;
                PlayerPrefSet();
                StartCoroutine(Menu());
            }
        }
		else if (PlayerPrefs.GetInt("Levelup") == 6)
        {
            if (EnemyCounter == 14)
            {
                 EnemyCounter = 0;
                PlayerPrefSet();
                StartCoroutine(Menu());
            }
        }
		else if (PlayerPrefs.GetInt("Levelup") == 7)
        {
            if (EnemyCounter == 13)
            {
                 EnemyCounter = 0;
                PlayerPrefSet();
                StartCoroutine(Menu());
            }
        }
		else if (PlayerPrefs.GetInt("Levelup") == 8)
        {
            if (EnemyCounter == 13)
            {
                 EnemyCounter = 0;
                PlayerPrefSet();
                StartCoroutine(Menu());
            }
        }
		else if (PlayerPrefs.GetInt("Levelup") == 9)
        {
            if (EnemyCounter == 13)
            {
                 EnemyCounter = 0;
                PlayerPrefSet();
                StartCoroutine(Menu());
            }
        }
		else if (PlayerPrefs.GetInt("Levelup") == 10)
        {
            if (EnemyCounter == 13)
            {
                 EnemyCounter = 0;
                PlayerPrefSet();
                StartCoroutine(Menu());
            }
        }
		else if (PlayerPrefs.GetInt("Levelup") == 11)
        {
            if (EnemyCounter == 15)
            {
                 EnemyCounter = 0;
                PlayerPrefSet();
                StartCoroutine(Menu());
            }
        }
		else if (PlayerPrefs.GetInt("Levelup") == 12)
        {
            if (EnemyCounter == 16)
            {
                 EnemyCounter = 0;
                PlayerPrefSet();
                StartCoroutine(Menu());
            }
        }
		else if (PlayerPrefs.GetInt("Levelup") == 13)
        {
            if (EnemyCounter == 17)
            {
                 EnemyCounter = 0;
                PlayerPrefSet();
                StartCoroutine(Menu());
            }
        }
		else if (PlayerPrefs.GetInt("Levelup") == 14)
        {
            if (EnemyCounter == 18)
            {
                 EnemyCounter = 0;
                PlayerPrefSet();
                StartCoroutine(Menu());
            }
        }
		else if (PlayerPrefs.GetInt("Levelup") == 15)
        {
            if (EnemyCounter == 19)
            {
                 EnemyCounter = 0;
                PlayerPrefSet();
                StartCoroutine(Menu());
            }
        }
    }
    /// <summary>
    /// Raises "Level" by one only when "Levelup" is lower than "Level" by exactly 2. For example,
    /// Levelup 3 and Level 5 gives Level 6, while Levelup 3 and Level 4 leaves it unchanged. This
    /// method writes nothing else.
    /// </summary>
    void PlayerPrefSet()
    {
        if (PlayerPrefs.GetInt("Levelup") < PlayerPrefs.GetInt("Level") )
        {
            if (PlayerPrefs.GetInt("Level") - PlayerPrefs.GetInt("Levelup") == 2)
            {
                PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level") + 1);
            }

        }
    }
    /// <summary>
    /// Runs the level-complete sequence. It waits 3 seconds of scaled time, opens menu 3, starts
    /// the ad poll, then freezes time.
    /// </summary>
    IEnumerator Menu()
    {
		
		yield return new WaitForSeconds(3f);
		LoadMenu(3);
		StartCoroutine(ShowAdWhenReady());
		Time.timeScale = 0;
    }
    /// <summary>
    /// Prepares the current level. It turns on the player, sets the kill target and enemy slider,
    /// moves the player and player_hourse to that level's spawn point, and fills the player health
    /// bar.
    /// </summary>
    public void playerPosition() 
    {
		player.SetActive(true);
       
        if (PlayerPrefs.GetInt("Levelup") == 0)
        {
            // The enemy slider's maximum and value both equal the target, so EnemyCount can
            // subtract kills from it down to 0.
            target_enemy = 5;
			   Total_Enemy.text = target_enemy.ToString();
            EnemyHealth.maxValue = target_enemy;
            EnemyHealth.value = target_enemy;
			// Rebuilding the Vector3 from x, y and z gives the same point as the spawn marker's
			// position. player and player_hourse are both placed there.
			player.transform.position = new Vector3(PlayerPoints[0].transform.position.x, PlayerPoints[0].transform.position.y, PlayerPoints[0].transform.position.z);
			player_hourse.transform.position = new Vector3(PlayerPoints[0].transform.position.x, PlayerPoints[0].transform.position.y, PlayerPoints[0].transform.position.z);
        }
        // This chain covers levels 1 to 15. Level 0 is handled by the separate if above.
        if (PlayerPrefs.GetInt("Levelup") == 1)
        {
            target_enemy = 7;
			   Total_Enemy.text = target_enemy.ToString();
            EnemyHealth.maxValue = target_enemy;
            EnemyHealth.value = target_enemy;
			player.transform.position = new Vector3(PlayerPoints[1].transform.position.x, PlayerPoints[1].transform.position.y, PlayerPoints[1].transform.position.z);
			player_hourse.transform.position = new Vector3(PlayerPoints[1].transform.position.x, PlayerPoints[1].transform.position.y, PlayerPoints[1].transform.position.z);
        }
        else if (PlayerPrefs.GetInt("Levelup") == 2)
        {
            target_enemy =8;
			   Total_Enemy.text = target_enemy.ToString();
            EnemyHealth.maxValue = target_enemy;
            EnemyHealth.value = target_enemy;
			player.transform.position = new Vector3(PlayerPoints[2].transform.position.x, PlayerPoints[2].transform.position.y, PlayerPoints[2].transform.position.z);
			player_hourse.transform.position = new Vector3(PlayerPoints[2].transform.position.x, PlayerPoints[2].transform.position.y, PlayerPoints[2].transform.position.z);
        }
        else if (PlayerPrefs.GetInt("Levelup") == 3)
        {
            target_enemy = 9;
			   Total_Enemy.text = target_enemy.ToString();
            EnemyHealth.maxValue = target_enemy;
            EnemyHealth.value = target_enemy;
			player.transform.position = new Vector3(PlayerPoints[3].transform.position.x, PlayerPoints[3].transform.position.y, PlayerPoints[3].transform.position.z);
			player_hourse.transform.position = new Vector3(PlayerPoints[3].transform.position.x, PlayerPoints[3].transform.position.y, PlayerPoints[3].transform.position.z);

        }
        else if (PlayerPrefs.GetInt("Levelup") == 4)
        {
            target_enemy = 11;
			   Total_Enemy.text = target_enemy.ToString();
            EnemyHealth.maxValue = target_enemy;
            EnemyHealth.value = target_enemy;
			player.transform.position = new Vector3(PlayerPoints[4].transform.position.x, PlayerPoints[4].transform.position.y, PlayerPoints[4].transform.position.z);
			player_hourse.transform.position = new Vector3(PlayerPoints[4].transform.position.x, PlayerPoints[4].transform.position.y, PlayerPoints[4].transform.position.z);
        }
        else if (PlayerPrefs.GetInt("Levelup") == 5)
        {
            target_enemy = 11;
			   Total_Enemy.text = target_enemy.ToString();
            EnemyHealth.maxValue = target_enemy;
            EnemyHealth.value = target_enemy;
			player.transform.position = new Vector3(PlayerPoints[5].transform.position.x, PlayerPoints[5].transform.position.y, PlayerPoints[5].transform.position.z);
			player_hourse.transform.position = new Vector3(PlayerPoints[5].transform.position.x, PlayerPoints[5].transform.position.y, PlayerPoints[5].transform.position.z);
        }
        else if (PlayerPrefs.GetInt("Levelup") == 6)
        {
            target_enemy = 14;
			   Total_Enemy.text = target_enemy.ToString();
            EnemyHealth.maxValue = target_enemy;
            EnemyHealth.value = target_enemy;
			player.transform.position = new Vector3(PlayerPoints[6].transform.position.x, PlayerPoints[6].transform.position.y, PlayerPoints[6].transform.position.z);
			player_hourse.transform.position = new Vector3(PlayerPoints[6].transform.position.x, PlayerPoints[6].transform.position.y, PlayerPoints[6].transform.position.z);
        }
        else if (PlayerPrefs.GetInt("Levelup") == 7)
        {
            target_enemy = 13;
			   Total_Enemy.text = target_enemy.ToString();
            EnemyHealth.maxValue = target_enemy;
            EnemyHealth.value = target_enemy;
			player.transform.position = new Vector3(PlayerPoints[7].transform.position.x, PlayerPoints[7].transform.position.y, PlayerPoints[7].transform.position.z);
			player_hourse.transform.position = new Vector3(PlayerPoints[7].transform.position.x, PlayerPoints[7].transform.position.y, PlayerPoints[7].transform.position.z);

        }
        else if (PlayerPrefs.GetInt("Levelup") == 8)
        {
            target_enemy = 13;
			   Total_Enemy.text = target_enemy.ToString();
            EnemyHealth.maxValue = target_enemy;
            EnemyHealth.value = target_enemy;
			// From level 7 up, every level reuses PlayerPoints[7], so the array needs at least
			// eight entries.
			player.transform.position = new Vector3(PlayerPoints[7].transform.position.x, PlayerPoints[7].transform.position.y, PlayerPoints[7].transform.position.z);
			player_hourse.transform.position = new Vector3(PlayerPoints[7].transform.position.x, PlayerPoints[7].transform.position.y, PlayerPoints[7].transform.position.z);
        }
        else if (PlayerPrefs.GetInt("Levelup") == 9)
        {
            target_enemy =13 ;
			   Total_Enemy.text = target_enemy.ToString();
            EnemyHealth.maxValue = target_enemy;
            EnemyHealth.value = target_enemy;
			player.transform.position = new Vector3(PlayerPoints[7].transform.position.x, PlayerPoints[7].transform.position.y, PlayerPoints[7].transform.position.z);
			player_hourse.transform.position = new Vector3(PlayerPoints[7].transform.position.x, PlayerPoints[7].transform.position.y, PlayerPoints[7].transform.position.z);
        }
        else if (PlayerPrefs.GetInt("Levelup") == 10)
        {
            target_enemy = 13;
			   Total_Enemy.text = target_enemy.ToString();
            EnemyHealth.maxValue = target_enemy;
            EnemyHealth.value = target_enemy;
			player.transform.position = new Vector3(PlayerPoints[7].transform.position.x, PlayerPoints[7].transform.position.y, PlayerPoints[7].transform.position.z);
			player_hourse.transform.position = new Vector3(PlayerPoints[7].transform.position.x, PlayerPoints[7].transform.position.y, PlayerPoints[7].transform.position.z);
        }
        else if (PlayerPrefs.GetInt("Levelup") == 11)
        {
            target_enemy = 15;
			   Total_Enemy.text = target_enemy.ToString();
            EnemyHealth.maxValue = target_enemy;
            EnemyHealth.value = target_enemy;
			player.transform.position = new Vector3(PlayerPoints[7].transform.position.x, PlayerPoints[7].transform.position.y, PlayerPoints[7].transform.position.z);
			player_hourse.transform.position = new Vector3(PlayerPoints[7].transform.position.x, PlayerPoints[7].transform.position.y, PlayerPoints[7].transform.position.z);
        }
		else if (PlayerPrefs.GetInt("Levelup") == 12)
        {
            target_enemy = 16;
			   Total_Enemy.text = target_enemy.ToString();
            EnemyHealth.maxValue = target_enemy;
            EnemyHealth.value = target_enemy;
			player.transform.position = new Vector3(PlayerPoints[7].transform.position.x, PlayerPoints[7].transform.position.y, PlayerPoints[7].transform.position.z);
			player_hourse.transform.position = new Vector3(PlayerPoints[7].transform.position.x, PlayerPoints[7].transform.position.y, PlayerPoints[7].transform.position.z);
        }
		else if (PlayerPrefs.GetInt("Levelup") == 13)
        {
            target_enemy = 17;
			   Total_Enemy.text = target_enemy.ToString();
            EnemyHealth.maxValue = target_enemy;
            EnemyHealth.value = target_enemy;
			player.transform.position = new Vector3(PlayerPoints[7].transform.position.x, PlayerPoints[7].transform.position.y, PlayerPoints[7].transform.position.z);
			player_hourse.transform.position = new Vector3(PlayerPoints[7].transform.position.x, PlayerPoints[7].transform.position.y, PlayerPoints[7].transform.position.z);
        }
		else if (PlayerPrefs.GetInt("Levelup") == 14)
        {
            target_enemy = 18;
			   Total_Enemy.text = target_enemy.ToString();
            EnemyHealth.maxValue = target_enemy;
            EnemyHealth.value = target_enemy;
			player.transform.position = new Vector3(PlayerPoints[7].transform.position.x, PlayerPoints[7].transform.position.y, PlayerPoints[7].transform.position.z);
			player_hourse.transform.position = new Vector3(PlayerPoints[7].transform.position.x, PlayerPoints[7].transform.position.y, PlayerPoints[7].transform.position.z);
        }
		else if (PlayerPrefs.GetInt("Levelup") == 15)
        {
            target_enemy = 19;
			   Total_Enemy.text = target_enemy.ToString();
            EnemyHealth.maxValue = target_enemy;
            EnemyHealth.value = target_enemy;
			player.transform.position = new Vector3(PlayerPoints[7].transform.position.x, PlayerPoints[7].transform.position.y, PlayerPoints[7].transform.position.z);
			player_hourse.transform.position = new Vector3(PlayerPoints[7].transform.position.x, PlayerPoints[7].transform.position.y, PlayerPoints[7].transform.position.z);
        }

		// The health bar's maximum is set to the current health, not to a fixed value. For
		// example, at 50 health the bar spans 0 to 50 and starts full.
		PlayerHealth.maxValue = health;
		player_health.text = health.ToString();
		PlayerHealth.value = health;
		
    }
    /// <summary>
    /// Sets the on-screen goal from "Levelup", but only when the loaded scene is named "GamePlay".
    /// In other scenes, or for values outside 0 to 15, objectiveText keeps its current content.
    /// </summary>
    public void ObjectiveText()
    {
        if (Application.loadedLevelName == "GamePlay")
        {
            if (PlayerPrefs.GetInt("Levelup") == 0)
            {
                // The animal count in each string matches that level's target in EnemyCount and
                // playerPosition. Changing a level's target means editing all three places.
                objectiveText.text = "Hunt 5 Animals";
            }

            else if (PlayerPrefs.GetInt("Levelup") == 1)
            {
                objectiveText.text = "Hunt 7 Animals";
            }
            else if (PlayerPrefs.GetInt("Levelup") == 2)
            {
                objectiveText.text = "Hunt 8 Animals";
            }
            else if (PlayerPrefs.GetInt("Levelup") == 3)
            {
                objectiveText.text = "Hunt 9 Animals";
            }
            else if (PlayerPrefs.GetInt("Levelup") == 4)
            {
                objectiveText.text = "Hunt 11 Animals ";
            }
            else if (PlayerPrefs.GetInt("Levelup") == 5)
            {
                objectiveText.text = "Hunt 11 Animals ";
            }
            else if (PlayerPrefs.GetInt("Levelup") == 6)
            {
                objectiveText.text = "Hunt 14 Animals ";
            }
            else if (PlayerPrefs.GetInt("Levelup") == 7)
            {
                objectiveText.text = "Hunt 13 Animals ";
            }
            else if (PlayerPrefs.GetInt("Levelup") == 8)
            {
                objectiveText.text = "Hunt 13 Animals ";
            }
            else if (PlayerPrefs.GetInt("Levelup") == 9)
            {
                objectiveText.text = "Hunt 13 Animals ";
            }
            else if (PlayerPrefs.GetInt("Levelup") == 10)
            {
                objectiveText.text = "Hunt 13 Animals ";
            }
            else if (PlayerPrefs.GetInt("Levelup") == 11)
            {
                objectiveText.text = "Hunt 15 Animals ";
            }
            else if (PlayerPrefs.GetInt("Levelup") == 12)
            {
                objectiveText.text = "Hunt 16 Animals ";
            }
            else if (PlayerPrefs.GetInt("Levelup") == 13)
            {
                objectiveText.text = "Hunt 17 Animals ";
            }
            else if (PlayerPrefs.GetInt("Levelup") == 14)
            {
                objectiveText.text = "Hunt 18 Animals ";
            }
            else if (PlayerPrefs.GetInt("Levelup") == 15)
            {
                objectiveText.text = "Hunt 19 Animals ";
            }

        }
        
    }
}

/*
 * Plays the game end to end by driving Program.Start and Program.Run with the same commands a user
 * types, then checks objects in Engine.scene, PlayerPrefs and what was printed. Engine, Time and
 * PlayerPrefs keep their state in static members, so the assembly runs one test at a time. The
 * console goes to a StringWriter so that asserts can search it, and Dispose deletes the test's
 * prefs file. The helpers find objects only among active ones. Play opens a level from the main
 * menu and, unless told not to, waits nine seconds of game time.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as the start does, from cleared PlayerPrefs in a file of its own, and
/// plays it through the start's own scenes and commands.
/// </summary>
public class GameTests : IDisposable {
	/// <summary>
	/// Collects everything the game prints, Debug.Log and command errors included, for the Contains
	/// asserts.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	public GameTests () {
		// Setting path also drops the cached values, so nothing read in an earlier test carries
		// over.
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
		Console.SetOut(output);
		Program.Start();
	}

	public void Dispose () { File.Delete(PlayerPrefs.path); }

	static void Run (params string[] commands) {
		foreach (var command in commands) Program.Run(command);
	}

	static bool Active (string name) { return GameObject.Find(name); }
	static T Get<T> (string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
	static GameManagerS Manager => Get<GameManagerS>("GameManager");

	/// <summary>
	/// Horizontal distance only, because spawn points sit at y 0 while the terrain raises objects
	/// to 3.
	/// </summary>
	static float Apart (Vector3 a, Vector3 b) { return Vector3.Distance(new Vector3(a.x, 0, a.z), new Vector3(b.x, 0, b.z)); }

	/// <summary>Opens a level from the main menu, with the levels up to it unlocked, and waits out the
	/// ride-in unless told not to.</summary>
	static void Play (int level, bool ride = true) {
		// Level is stored one past the level to open: the selection test stores 3 to open level 2.
		// Levels 0 and 1 open without it.
		if (level > 1) PlayerPrefs.SetInt("Level", level + 1);
		Run("click Play", "click " + level);
		// wait 9 is 540 frames, enough for the horse to reach its last point and hand over.
		if (ride) Run("wait 9");
	}

	[Fact]
	public void MainMenuSetsSoundOnAtFirstLaunchAndItsTogglesSwitchTheMusic () {
		var music = Get<AudioSource>("BackgroundMusic");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.True(Get<Toggle>("Music").isOn && Get<Toggle>("Sound").isOn && music.isPlaying);
		Run("click Sound");
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.False(music.isPlaying);
		Run("click Sound");
		Assert.True(music.isPlaying);
		Run("click Music");
		// Music shares the sound key: switching it off stores 0, and switching it back on stores
		// 1.
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.False(music.isPlaying);
		Run("click Music");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.True(music.isPlaying);
	}

	[Fact]
	public void MainMenuOpensTheStoreAddressesAndPlayShowsAnInterstitialBeforeLevelSelection () {
		Run("click Rate", "click More");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", output.ToString());
		Assert.Contains("OpenURL https://play.google.com/store/apps/dev?id=", output.ToString());
		Run("click Play");
		// AdMob prints this only for an interstitial that was requested beforehand.
		Assert.Contains("AdMob: interstitial shown", output.ToString());
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeOnTheMainMenuQuits () {
		Run("key Escape");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void LevelSelectionOpensOnlyUnlockedLevelsAndBackReturnsToTheMenu () {
		Run("click Play");
		// With no Level stored by the test, levels 0 and 1 are open and level 2 is not.
		Assert.True(Get<Button>("0").interactable && Get<Button>("1").interactable);
		Assert.False(Get<Button>("2").interactable);
		Run("click Back");
		Assert.Equal(0, Application.loadedLevel);
		PlayerPrefs.SetInt("Level", 3);
		Run("click Play", "click 2");
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Assert.Equal(2, PlayerPrefs.GetInt("Levelup"));
	}

	[Fact]
	public void LevelStartShowsItsStageAndObjectiveAndPlacesPlayerAndHorseAtItsSpawnPoint () {
		// With no ride wait, the checks run right after the level's first frames.
		Play(3, false);
		var gm = Manager;
		var spawn = GameObject.Find("SpawnPoint3").transform.position;
		Assert.True(Active("Stage3"));
		Assert.False(Active("Stage0"));
		Assert.True(Apart(spawn, gm.player.transform.position) < 0.1f && Apart(spawn, gm.player_hourse.transform.position) < 0.1f);
		Assert.Equal("Hunt 9 Animals", gm.objectiveText.text);
		Assert.Equal("9", gm.Total_Enemy.text);
		Assert.Equal(9f, gm.EnemyHealth.value);
		Assert.Equal(9f, gm.EnemyHealth.maxValue);
		Assert.Equal(50f, gm.PlayerHealth.value);
		Assert.Equal("50", gm.player_health.text);
	}

	[Fact]
	public void HorseRidesThePointsOnTheTerrainThenHandsOverToThePlayer () {
		Play(0, false);
		var horse = Get<PlayerAI>("Horse");
		Run("wait 1");
		Assert.Equal(3f, horse.transform.position.y);
		Assert.True(Active("Hint") && Active("AiPlayer"));
		Assert.False(Active("Player") || Active("GUI") || Active("Timer"));
		Run("wait 5");
		// Six seconds in, the horse is within its stop distance of the last point, yet the Player
		// is still hidden.
		Assert.True(Vector3.Distance(horse.transform.position, horse.Points[1].transform.position) <= horse.stop);
		Assert.Equal("horseIdle", horse.animation.playing);
		Assert.Equal("archerHorseGetOff", horse.myTransformArcher.animation.playing);
		Assert.False(Active("Player"));
		Run("wait 3");
		Assert.True(Active("Player") && Active("GUI") && Active("Timer"));
		Assert.False(Active("Hint") || Active("AiPlayer"));
	}

	[Fact]
	public void CountdownRunsFromTheLevelTimeAndTimesUpIntoGameOver () {
		Play(0);
		var clock = Get<timer>("Timer");
		// Only a range is checked: 75 to 80 seconds reads as 01:15 to 01:20.
		Assert.InRange(clock.timeLeft, 75f, 80f);
		Assert.StartsWith("01:1", clock.myTime.text);
		Run("wait 82");
		Assert.Equal("Time's UP", clock.myTime.text);
		Assert.True(Active("GameOver"));
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void DamageLowersHealthAndDeathBleedsHidesTheControlsThenEndsTheGame () {
		Play(0);
		var gm = Manager;
		// The word 20 arrives as a string; Engine.Send converts it to the method's parameter type.
		Run("send GameManager CalculatePlayerHealth 20");
		Assert.Equal(30f, gm.PlayerHealth.value);
		Assert.Equal("30", gm.player_health.text);
		Run("send GameManager CalculatePlayerHealth 40");
		// 50 - 20 - 40 would be -10, but the Slider clamps its value at 0.
		Assert.Equal(0f, gm.PlayerHealth.value);
		Assert.Equal("0", gm.player_health.text);
		Assert.Equal(4, Engine.scene.Count(go => go.name == "Blood(Clone)"));
		Assert.False(Active("Controls"));
		// Game over opens between 1.9 and 2.1 seconds after the fatal hit.
		Run("wait 1.9");
		Assert.False(Active("GameOver"));
		Run("wait 0.2");
		Assert.True(Active("GameOver"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(gm.player_die, gm.audio.lastPlayed);
	}

	[Fact]
	public void HuntingTheTargetUnlocksTheNextLevelAndOpensLevelCompleteThreeSecondsLater () {
		Play(0);
		var gm = Manager;
		// Four kills toward a target of five leave 1 on the bar, and the fifth kill raises Level
		// from 2 to 3.
		Run("send GameManager EnemyCount 1", "send GameManager EnemyCount 3");
		Assert.Equal("4", gm.Enemy_health.text);
		Assert.Equal(1f, gm.EnemyHealth.value);
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
		Run("send GameManager EnemyCount 1");
		Assert.Equal(3, PlayerPrefs.GetInt("Level"));
		// Level complete opens between 2.9 and 3.1 seconds after the last kill.
		Run("wait 2.9");
		Assert.False(Active("LevelUp"));
		Run("wait 0.2");
		Assert.True(Active("LevelUp"));
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void PauseFreezesTheGameAndItsMenuResumesRetriesOrLeaves () {
		Play(0);
		var clock = Get<timer>("Timer");
		Run("click Pause");
		Assert.True(Active("PauseMenu"));
		Assert.False(Active("Controls"));
		float left = clock.timeLeft;
		// The clock stays put through the 60 frames of wait 1, since frames step by seconds times
		// timeScale.
		Run("wait 1");
		Assert.Equal(left, clock.timeLeft);
		Run("click Resume");
		Assert.False(Active("PauseMenu"));
		Assert.True(Active("Controls"));
		Assert.Equal(1f, Time.timeScale);
		Run("click Pause", "click Retry");
		Assert.True(Active("Hint"));
		Assert.Equal(1f, Time.timeScale);
		// Engine.Load never resets Time.timeScale, so these checks depend on the menu buttons
		// restoring it.
		Run("wait 9", "click Pause", "click Main");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void GameOverMenuRetriesTheLevelOrGoesToTheMainMenu () {
		Play(1);
		// 50 damage kills from full health, and 2.1 seconds passes the delay before game over.
		Run("send GameManager CalculatePlayerHealth 50", "wait 2.1", "click Retry");
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("Levelup"));
		Assert.True(Active("Hint"));
		Assert.Equal(1f, Time.timeScale);
		Run("wait 9", "send GameManager CalculatePlayerHealth 50", "wait 2.1", "click Main");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void LevelCompleteMenuGoesOnToTheNextLevelUntilTheLastAndRetriesOrLeaves () {
		Play(0);
		// 5 kills complete level 0 and 7 complete level 1. Next moves Levelup on by one, while
		// Retry keeps it.
		Run("send GameManager EnemyCount 5", "wait 3.1", "click Next");
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("Levelup"));
		Assert.Equal(1f, Time.timeScale);
		Run("wait 9", "send GameManager EnemyCount 7", "wait 3.1", "click Retry");
		Assert.Equal(1, PlayerPrefs.GetInt("Levelup"));
		Assert.True(Active("Hint"));
		Run("wait 9", "send GameManager EnemyCount 7", "wait 3.1", "click Main");
		Assert.Equal(0, Application.loadedLevel);
		// After the last level, level 15 with 19 kills, Next goes back to the main menu.
		Play(15);
		Run("send GameManager EnemyCount 19", "wait 3.1", "click Next");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void ChangeLevelSwapsTheStageAndPlacesThePlayerAgain () {
		Play(1);
		var gm = Manager;
		// The player is moved off its spawn point so the check shows that ChangeLevel placed it
		// again.
		gm.player.transform.position = new Vector3(20, 3, 20);
		Run("send GameStart ChangeLevel 2");
		Assert.False(Active("Stage1"));
		Assert.True(Active("Stage2"));
		Assert.True(Apart(GameObject.Find("SpawnPoint1").transform.position, gm.player.transform.position) < 0.1f);
	}

	[Fact]
	public void PlayerStaysOnTheTerrainAndTheSwitchButtonFollowsTheTrigger () {
		Play(0);
		var button = Get<Button>("Switch");
		Assert.Equal(3f, GameObject.Find("Player").transform.position.y);
		Assert.False(button.enabled);
		// touch and leave send OnTriggerEnter and OnTriggerExit with a null argument.
		Run("touch Player");
		Assert.True(button.enabled);
		Run("leave Player");
		Assert.False(button.enabled);
	}

	[Fact]
	public void ArrowIsSilentWithSoundOffAndGoesAfterItsTime () {
		// Sound is turned off on the menu first, then level 0 is opened without waiting.
		Run("click Sound", "click Play", "click 0");
		var arrow = Get<auido>("Arrow");
		Assert.Equal(arrow.shootAudio, arrow.audio.clip);
		Assert.False(arrow.audio.isPlaying);
		Run("wait 4.9");
		Assert.True(Active("Arrow"));
		Run("wait 0.2");
		Assert.False(Active("Arrow"));
	}

	[Fact]
	public void ArrowPlaysItsClipWithSoundOnAndGoesHalfASecondAfterAHit () {
		Play(0, false);
		var arrow = Get<auido>("Arrow");
		// auido and destoryTime each play the arrow's AudioSource.
		Assert.Equal(2, arrow.audio.played);
		Assert.Equal(arrow.shootAudio, arrow.audio.lastPlayed);
		// hit sends OnCollisionEnter; the arrow then goes between 0.4 and 0.6 seconds later.
		Run("hit Arrow", "wait 0.4");
		Assert.True(Active("Arrow"));
		Run("wait 0.2");
		Assert.False(Active("Arrow"));
	}

	[Fact]
	public void ALevelCompletesAtItsOwnTargetAndUnlocksNothingUnlessTwoBelowLevel () {
		Play(2);
		// Each pass reads the level's target from the Total text. One kill short opens nothing,
		// the last kill opens LevelUp, and Level stays at the 3 that Play(2) stored.
		for (int level = 2; level <= 7; level++) {
			int target = int.Parse(Manager.Total_Enemy.text);
			Run("send GameManager EnemyCount " + (target - 1), "wait 3.1");
			Assert.False(Active("LevelUp"));
			Run("send GameManager EnemyCount 1", "wait 3.1");
			Assert.True(Active("LevelUp"));
			Assert.Equal(3, PlayerPrefs.GetInt("Level"));
			Run("click Next", "wait 9");
		}
	}

	[Fact]
	public void TimeOutAndDeathEndTheGameOnlyOnce () {
		Play(0);
		// 79.5 seconds outlasts the clock, so the later fatal hit finds the game already over.
		Run("wait 79.5");
		Assert.Equal("Time's UP", Get<timer>("Timer").myTime.text);
		Run("send GameManager CalculatePlayerHealth 50", "wait 2");
		Assert.DoesNotContain(Engine.scene, go => go.name == "Blood(Clone)");
		Assert.True(Active("GameOver"));
		Assert.Equal(1, Manager.audio.played);
	}

	[Fact]
	public void UnLoadMenuKeepsTimeStoppedWhileGameOverIsOpenAndRestoresItOtherwise () {
		Play(0);
		// In the menues order that Scenes builds, index 2 is GameOver and 3 is LevelUp.
		Run("send GameManager CalculatePlayerHealth 50", "wait 2.1", "send GameManager UnLoadMenu 2");
		Assert.False(Active("GameOver"));
		Assert.True(Active("Controls"));
		Assert.Equal(0f, Time.timeScale);
		Run("send GameManager LoadMenu 3", "send GameManager UnLoadMenu 3");
		Assert.False(Active("LevelUp"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void BackControlLeavesLevelSelectionOnlyForTheBackCommand () {
		Run("click Play", "send LevelManager BtnBack other");
		Assert.Equal(1, Application.loadedLevel);
	}
}

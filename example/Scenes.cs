// Does the engine's part that Unity's scene files do: builds scenes 0, 1 and 3 from the scripts'
// own components, with their public fields wired and the names the scripts look up.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	/// <summary>
	/// Only these indices can load. Engine.Load prints an error and keeps the current scene for any
	/// other index, and LoadLevel by name looks up these names.
	/// </summary>
	public static void Register () {
		Engine.AddScene(0, "LiveMainMenu", MainMenu);
		Engine.AddScene(1, "LevelSelection", LevelSelection);
		Engine.AddScene(3, "GamePlay", GamePlay);
	}

	/// <summary>
	/// Engine.Load runs the builder with waking put off. Fields set after AddComponent are
	/// therefore in place before any Awake, which Load runs once the whole scene is built.
	/// </summary>
	static GameObject Make (string name, GameObject parent = null, float x = 0, float y = 0, float z = 0) {
		var go = new GameObject(name);
		if (parent) go.transform.parent = parent.transform;
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	static T Make<T> (string name, GameObject parent = null) where T : Component, new() {
		return Make(name, parent).AddComponent<T>();
	}

	static Button MakeButton (string name, GameObject parent, Action onClick) {
		var button = Make<Button>(name, parent);
		button.onClick = onClick;
		return button;
	}

	static Toggle MakeToggle (string name, GameObject parent, Action onValueChanged) {
		var toggle = Make<Toggle>(name, parent);
		toggle.onValueChanged = onValueChanged;
		return toggle;
	}

	/// <summary>"UI": the UIController with its music and button sounds; its buttons call BtnControl.</summary>
	static UIController MakeUI () {
		var ui = Make<UIController>("UI");
		ui.Musix = Make<AudioSource>("BackgroundMusic");
		ui.btnSound = Make<AudioSource>("ButtonSound");
		return ui;
	}

	static void MakeButtons (UIController ui, GameObject parent, params string[] names) {
		// A foreach variable is new on each pass, so each lambda keeps its own button's name and
		// BtnControl receives the name of the button clicked.
		foreach (var name in names) MakeButton(name, parent, () => ui.BtnControl(name));
	}

	static void MainMenu () {
		var menu = Make("MainMenu");
		var ui = MakeUI();
		MakeButtons(ui, menu, "Play", "Rate", "More");
		ui.Tmusic = MakeToggle("Music", menu, ui.ToggleMusic);
		ui.Sounds = MakeToggle("Sound", menu, ui.ToggleSound);
		Make<AdMob>("admob");
		Make<GameManagerS>("GameManager");
	}

	static void LevelSelection () {
		var sound = Make<AudioSource>("ButtonSound");
		var levels = Make("Levels");
		for (int i = 0; i < 16; i++) {
			// The buttons are named 0 to 15. onClick is set once LevelComplete exists, and it
			// reads level.num when clicked, not when built.
			var button = MakeButton(i.ToString(), levels, null);
			var level = button.gameObject.AddComponent<LevelComplete>();
			level.btnSound = sound;
			button.onClick = () => level.BtnControl(level.num);
		}
		// Its name is not a number, so the Back control's LevelComplete sits on an object with no Button.
		var back = Make<LevelComplete>("LevelManager");
		back.btnSound = sound;
		MakeButton("Back", null, () => back.BtnBack("back"));
		Make<AdMob>("admob");
	}

	static void GamePlay () {
		var terrain = Make<Terrain>("Terrain");
		// SampleHeight gives 2 everywhere, measured from the terrain's y of 1. The ground
		// therefore lies at 3, the height given to the horse's points.
		terrain.height = 2;
		terrain.transform.position = new Vector3(0, 1, 0);
		const float ground = 3;

		var gm = Make<GameManagerS>("GameManager");
		gm.gameObject.AddComponent<AudioSource>();
		gm.player_die = new AudioClip("player_die");
		var gui = Make("GUI");
		gm.Actionpreset = Make("Controls", gui);
		gm.PlayerHealth = Make<Slider>("HealthBar", gui);
		gm.player_health = Make<Text>("Health", gui);
		gm.EnemyHealth = Make<Slider>("RemainingBar", gui);
		gm.Enemy_health = Make<Text>("Kills", gui);
		gm.Total_Enemy = Make<Text>("Total", gui);
		var hint = Make("Hint");
		gm.objectiveText = Make<Text>("Objective", hint);
		gm.PlayerPoints = new GameObject[8];
		// Spawn points lie 2 apart on x at y 0, so SpawnPoint3 is at (6, 0, 0).
		for (int i = 0; i < 8; i++) gm.PlayerPoints[i] = Make("SpawnPoint" + i, null, 2 * i, 0, 0);
		// Blood is kept out of the scene, so Find never returns it; only its Instantiate copies,
		// named Blood(Clone), are live.
		gm.blood_prefab = Engine.Prefab("Blood");

		var stages = Make<GameStart>("GameStart");
		stages.Levels = new GameObject[16];
		for (int i = 0; i < 16; i++) {
			stages.Levels[i] = Make("Stage" + i);
			// All 16 stages start hidden, so GameObject.Find sees none of them until one is
			// activated.
			stages.Levels[i].SetActive(false);
		}

		var player = Make("Player");
		// Player and AiPlayer both carry the Player tag. FindWithTag returns the first active one
		// in creation order, so the one it finds depends on which is active.
		player.tag = "Player";
		gm.player = player;
		gm.player_position_blood = Make("BloodPoint", player);
		var collision = player.AddComponent<PlayerCollision>();
		collision.btn_switch_player = MakeButton("Switch", gui, null);
		collision.btn_switch_player.enabled = false;

		var horse = Make<PlayerAI>("Horse");
		horse.gameObject.AddComponent<AudioSource>();
		horse.gameObject.AddComponent<Animation>();
		horse.stop = 0.5f;
		horse.Points = new[] { Make("Point0", null, 6, ground, 6), Make("Point1", null, 6, ground, 12) };
		horse.AiPlayer = Make("AiPlayer");
		horse.AiPlayer.tag = "Player";
		horse.myTransformArcher = Make<Animation>("Rider", horse.AiPlayer).transform;
		horse.Player = player;
		horse.GUI = gui;
		horse.Hint = hint;
		gm.player_hourse = horse.gameObject;

		var timer = Make<timer>("Timer");
		timer.myTime = timer.gameObject.AddComponent<Text>();
		horse.Timer = timer.gameObject;

		var ui = MakeUI();
		MakeButtons(ui, gm.Actionpreset, "Pause");
		gm.menues = new GameObject[4];
		// This order fixes the indices that LoadMenu and UnLoadMenu take: 0 Settings, 1 PauseMenu,
		// 2 GameOver, 3 LevelUp.
		string[] menus = { "Settings", "PauseMenu", "GameOver", "LevelUp" };
		for (int i = 0; i < 4; i++) gm.menues[i] = Make(menus[i]);
		ui.Tmusic = MakeToggle("Music", gm.menues[0], ui.ToggleMusic);
		// Retry and Main buttons exist in three menus. Because Find skips inactive objects, a
		// click reaches the one in the menu that is open.
		MakeButtons(ui, gm.menues[1], "Resume", "Retry", "Main");
		MakeButtons(ui, gm.menues[2], "Retry", "Main");
		MakeButtons(ui, gm.menues[3], "Next", "Retry", "Main");
		// The menus are hidden after their controls are made, so Load's wake pass skips those
		// controls until their menu is shown.
		foreach (var menu in gm.menues) menu.SetActive(false);

		var arrow = Make<auido>("Arrow");
		arrow.shootAudio = new AudioClip("shoot");
		arrow.gameObject.AddComponent<AudioSource>();
		arrow.gameObject.AddComponent<destoryTime>();
		Make<AdMob>("admob");
	}
}

// The start: plays the game from typed commands, one a line, at 60 frames per game second.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	/// <summary>
	/// Seconds per frame. Each frame advances game time by this times Time.timeScale, and wait
	/// turns seconds into frames at 60 a second.
	/// </summary>
	public const float frame = 1f / 60;

	public static void Main () {
		Start();
		string line;
		// Stops at the end of input, or once Application.Quit has set Engine.quit, as Escape on
		// the main menu does.
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			if (Console.IsInputRedirected) Console.WriteLine("> " + line);
			Run(line);
		}
	}

	/// <summary>Loads scene 0 and runs its first frame, as the engine does on launch.</summary>
	public static void Start () {
		Scenes.Register();
		Engine.Begin();
		Engine.Frame(frame);
	}

	/// <summary>Runs one command; every command but wait and show is followed by one frame, and by
	/// one more when that frame loaded a scene, so that the new scene has started.</summary>
	public static void Run (string line) {
		// Repeated spaces give no empty words, so a blank line does nothing and runs no frame.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		// A missing word, a bad number or key name, a name with no active object, or a handler
		// that throws ends up in the catch. The error is printed and the closing frame still runs.
		try {
			switch (words[0]) {
			case "click": Click(words[1]); break;
			case "send":
				if (words.Length > 3) Find(words[1]).SendMessage(words[2], words[3]);
				else Find(words[1]).SendMessage(words[2]);
				break;
			case "key": Engine.Press(Enum.Parse<KeyCode>(words[1], true)); break;
			case "touch": Find(words[1]).SendMessage("OnTriggerEnter", null); break;
			case "leave": Find(words[1]).SendMessage("OnTriggerExit", null); break;
			case "hit": Find(words[1]).SendMessage("OnCollisionEnter", null); break;
			case "wait":
				// Rounds to whole frames: wait 1.5 is 90 frames and wait 0.2 is 12. The invariant
				// culture reads the dot as the decimal point on any machine.
				for (int i = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) * 60); i > 0 && !Engine.quit; i--) Engine.Frame(frame);
				return;
			case "show": Show(); return;
			default:
				Console.WriteLine("unknown command " + words[0] + ": use click, send, key, touch, leave, hit, wait or show");
				return;
			}
		}
		catch (Exception e) {
			Console.WriteLine(e.GetType().Name + ": " + e.Message);
		}
		// A load happens at the end of a frame and only wakes the new scene. The second frame
		// gives its components Start and a first Update.
		if (Engine.Frame(frame)) Engine.Frame(frame);
	}

	static GameObject Find (string name) {
		var go = GameObject.Find(name);
		// GameObject.Find skips inactive objects, so a control in a closed menu lands here.
		if (!go) throw new ArgumentException("no active object " + name);
		return go;
	}

	static void Click (string name) {
		var go = Find(name);
		var toggle = go.GetComponent<Toggle>();
		var button = go.GetComponent<Button>();
		if (toggle) {
			// The value flips before the handler runs, so the handler reads the new state. A
			// Toggle wins over a Button on the same object.
			toggle.isOn = !toggle.isOn;
			toggle.onValueChanged();
		}
		else if (button && button.enabled && button.interactable && button.onClick != null) button.onClick();
		else Console.WriteLine(name + " does not respond to a click");
	}

	static void Show () {
		Console.WriteLine("scene " + Application.loadedLevel + " " + Application.loadedLevelName + ", timeScale " + Time.timeScale);
		foreach (var go in Engine.scene.Where(go => go.activeInHierarchy)) {
			var line = "  " + go.name + " " + go.transform.position;
			var text = go.GetComponent<Text>();
			var slider = go.GetComponent<Slider>();
			var toggle = go.GetComponent<Toggle>();
			var button = go.GetComponent<Button>();
			var audio = go.GetComponent<AudioSource>();
			var animation = go.GetComponent<Animation>();
			if (text) line += " \"" + text.text + "\"";
			if (slider) line += " bar " + slider.value + "/" + slider.maxValue;
			if (toggle) line += toggle.isOn ? " on" : " off";
			if (button) line += !button.enabled ? " (disabled)" : !button.interactable ? " (locked)" : "";
			if (audio) line += (audio.isPlaying ? " sound playing" : " sound stopped") + ", " + audio.played + " played";
			if (animation && animation.playing != null) line += " animation " + animation.playing;
			Console.WriteLine(line);
		}
		Console.WriteLine("PlayerPrefs: " + string.Join(", ", new[] { "first_time", "sound", "Level", "Levelup" }.Select(k => k + "=" + PlayerPrefs.GetInt(k))));
	}
}

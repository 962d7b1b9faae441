// The scene driver: plays the engine's part for the level scene through the scripts of src/.
// It reads one event a line, runs one frame after each and prints what the scene shows.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Level {
	public static BikeControl bike;
	/// <summary>
	/// Holds the bar count from the last "level" event. It survives rebuilds, so a reload from
	/// "click" rebuilds with the same count.
	/// </summary>
	static int bars;
	static Gameplaymenue menu;
	static ExitPenel exitPenel;

	static void Main() {
		// Builds a 2-bar level before any input is read, so the first input line already has a
		// scene to act on.
		Run("level 2");
		string line;
		while ((line = Console.ReadLine()) != null)
			Console.WriteLine(Run(line));
	}

	// The level scene anew, as the engine loads it: Awake and OnEnable, then Start.
	static void Build() {
		// Only the scene list and loadedLevel are reset here. PlayerPrefs, Time.timeScale,
		// AudioListener.pause, the ad record and levelAsked keep their values.
		GameObject.scene.Clear();
		Application.loadedLevel = 1;

		GameObject sounds = new GameObject("Sounds");
		sounds.AddComponent<AudioSource>();
		CoinsSOunds clips = sounds.AddComponent<CoinsSOunds>();
		clips.coin = new AudioClip { name = "coin" };
		clips.megnat = new AudioClip { name = "megnat" };
		clips.speed = new AudioClip { name = "speed" };

		GameObject motorbike = new GameObject("Motorbike") { tag = "Player" };
		motorbike.AddComponent<Collider>();
		bike = motorbike.AddComponent<BikeControl>();

		GameObject canvas = new GameObject("Menu");
		menu = canvas.AddComponent<Gameplaymenue>();
		menu._completepenel = new GameObject("complete") { activeSelf = false };
		menu._failpenal = new GameObject("fail") { activeSelf = false };
		menu._pausepenel = new GameObject("pause") { activeSelf = false };
		menu._controlpenel = new GameObject("controls");
		menu.txt = canvas.AddComponent<Text>();
		exitPenel = canvas.AddComponent<ExitPenel>();
		exitPenel._playBttn = new GameObject("play") { activeSelf = false };
		exitPenel._exitPenal = new GameObject("exit");

		// Created inactive so AddComponent sends no OnEnable. bars is set first, and
		// SetActive(true) then sends OnEnable with the count in place.
		GameObject level = new GameObject("Level") { activeSelf = false };
		level.AddComponent<Barmamnger>().bars = bars;
		level.SetActive(true);

		// Start goes only to the canvas's components, after every object above has had Awake and
		// OnEnable.
		canvas.SendMessage("Start");
	}

	// One event, then one frame; returns what the scene shows.
	public static string Run(string line) {
		// Takes the text after the first space. A line with no space gives IndexOf -1, so "crash"
		// yields "crash".
		string word = line.Substring(line.IndexOf(' ') + 1);
		string touched = "";
		switch (line.Split(' ')[0]) {
			case "level":
				bars = int.Parse(word);
				Build();
				break;
			case "touch":
				GameObject pickup = new GameObject("Bar");
				pickup.transform.position = new Vector3(0, 0, 10);
				pickup.AddComponent<CoinManager>().Particl = new GameObject("Effect");
				Collider other = new GameObject("Other") { tag = word }.AddComponent<Collider>();
				// Snapshots the scene so the object the trigger spawns can be found by difference.
				// If none appears, effect is null and its report fields print empty.
				GameObject[] before = GameObject.scene.ToArray();
				// Cleared so that "clip" lists only the sounds played by this touch.
				CoinsSOunds.Instance.As_Coins.played.Clear();
				pickup.SendMessage("OnTriggerEnter", other);
				GameObject effect = GameObject.scene.Except(before).FirstOrDefault();
				touched = " | clip " + string.Join(",", CoinsSOunds.Instance.As_Coins.played.Select(c => c.name))
					+ " | effect at " + effect?.transform.position + " removed after " + effect?.destroyDelay
					+ " | pickup gone " + !GameObject.scene.Contains(pickup);
				break;
			case "crash":
				bike.crash = true;
				break;
			case "click":
				// levelAsked is cleared to see whether this click requests a scene. A request for
				// the loaded level 1 counts as a reload and rebuilds. If the click requests
				// nothing, the earlier request is restored.
				int? asked = Application.levelAsked;
				Application.levelAsked = null;
				menu.OnClick(word);
				if (Application.levelAsked == Application.loadedLevel)
					Build();
				Application.levelAsked ??= asked;
				break;
			case "exit":
				exitPenel.OnClick(word);
				break;
			case "sound":
				PlayerPrefs.SetInt("SOUND", int.Parse(word));
				break;
			case "pauseapp":
				menu.gameObject.SendMessage("OnApplicationPause", true);
				break;
			default:
				return "unknown: " + line;
		}

		// Update goes to each object in a snapshot of the scene that is active when its turn
		// comes. Objects added during the frame wait for the next line, and removed ones still get
		// this Update.
		foreach (GameObject g in GameObject.scene.ToArray())
			if (g.activeSelf)
				g.SendMessage("Update");

		GameObject[] panels = { menu._completepenel, menu._failpenal, menu._pausepenel, menu._controlpenel, exitPenel._playBttn, exitPenel._exitPenal };
		return "counter " + menu.txt.text + " | shows " + string.Join(",", panels.Where(p => p.activeSelf).Select(p => p.name))
			+ " | time " + Time.timeScale + " | ad " + AdsScript.Instance.asked + " | scene " + Application.levelAsked
			+ " | lvlNo " + PlayerPrefs.GetInt("lvlNo") + " level " + PlayerPrefs.GetInt("level")
			+ " | audio paused " + AudioListener.pause + " | quit " + Application.quitAsked + touched;
	}
}

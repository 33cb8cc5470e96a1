using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// The host's part, as the engine plays it: builds each scene that is loaded, sends Awake, Start,
/// and each frame's Update and FixedUpdate, hands over the keys and the trigger messages, and tells
/// what changes on screen.
/// </summary>
public class Host {
	static int loaded = -1;
	public bool running = true;
	GameObject[] objects = new GameObject[0];
	readonly Dictionary<Object, string> screen = new Dictionary<Object, string> ();
	readonly List<string> changes = new List<string> ();

	static Host () {
		SceneManager.sceneLoaded += scene => loaded = scene.buildIndex;
		Time.deltaTime = Time.smoothDeltaTime = 1f / 60;
	}

	public List<string> Load (int index) {
		SceneManager.LoadScene (index);
		Settle ();
		return Print ();
	}

	/// <summary>
	/// Runs one command and returns what changed on screen since the last print.
	/// </summary>
	public List<string> Run (string line) {
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		KeyCode key;
		switch (words.Length == 0 ? "" : words[0]) {
		case "-":
			Frames (null, 0, 0, Count (words, 1));
			break;
		case "move":
			Frames (null, Number (words[1]), Number (words[2]), Count (words, 3));
			break;
		case "touch":
		case "leave":
			Touch (GameObject.Find (words[1]), words[0] == "touch" ? "OnTriggerEnter2D" : "OnTriggerExit2D");
			Frames (null, 0, 0, 1);
			break;
		case "type":
			GameObject field = GameObject.Find ("MiniGameManager.brainAnswer");
			if (field != null)
				field.GetComponent<InputField> ().text = string.Join (" ", words, 1, words.Length - 1);
			Frames (null, 0, 0, 1);
			break;
		case "click":
			if (GameObject.Find ("MiniGameManager.MiniGame1_" + words[1]) != null)
				GameObject.Find ("MiniGameManager").SendMessage (words[1]);
			Frames (null, 0, 0, 1);
			break;
		default:
			if (words.Length > 0 && Enum.TryParse (words[0], out key) && Enum.IsDefined (key))
				Frames (key, 0, 0, Count (words, 1));
			else
				changes.Add ("unknown command: " + line);
			break;
		}
		return Print ();
	}

	static int Count (string[] words, int at) {
		return words.Length > at ? int.Parse (words[at]) : 1;
	}

	static float Number (string word) {
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// The Player's collider enters or leaves the object; a hidden object, or one with no collider,
	/// gets nothing, as physics would give nothing.
	/// </summary>
	static void Touch (GameObject other, string message) {
		GameObject player = GameObject.Find ("Player");
		if (player == null || other == null || other.GetComponent<Collider2D> () == null)
			return;
		other.SendMessage (message, player.GetComponent<Collider2D> ());
		player.SendMessage (message, other.GetComponent<Collider2D> ());
	}

	void Frames (KeyCode? key, float horizontal, float vertical, int count) {
		for (int i = 0; i < count && running; i++) {
			Input.key = key;
			Input.horizontal = horizontal;
			Input.vertical = vertical;
			Send ("Update");
			Send ("FixedUpdate");
			Settle ();
		}
	}

	/// <summary>
	/// The message goes to each active object of the scene, until a script loads another scene.
	/// </summary>
	void Send (string message) {
		foreach (GameObject go in objects) {
			if (loaded >= 0)
				return;
			if (go.activeSelf)
				go.SendMessage (message);
		}
	}

	/// <summary>
	/// Builds the scene that a script loaded; its first frame shows it. An index that has no scene
	/// here ends the run.
	/// </summary>
	void Settle () {
		while (running && loaded >= 0) {
			Show ();
			screen.Clear ();
			int index = loaded;
			loaded = -1;
			running = Scenes.Build (index);
			changes.Add ("scene " + index + " loaded" + (running ? "" : ": no scene here, the run ends"));
			if (!running)
				return;
			objects = SceneManager.GetActiveScene ().GetRootGameObjects ();
			Send ("Awake");
			objects = SceneManager.GetActiveScene ().GetRootGameObjects ();
			Send ("Start");
			Show ();
			Frames (null, 0, 0, 1);
		}
	}

	List<string> Print () {
		Show ();
		List<string> printed = new List<string> (changes);
		changes.Clear ();
		return printed;
	}

	/// <summary>
	/// Notes what each object shows: itself, its place, its text, slider value, animation and
	/// sounds. What changed since it was last noted is printed.
	/// </summary>
	void Show () {
		foreach (GameObject go in objects) {
			See (go, go.name + (go.activeSelf ? " shown" : " hidden"));
			Vector3 p = go.transform.position;
			See (go.transform, string.Format (CultureInfo.InvariantCulture, "{0} at ({1:0.##}, {2:0.##}, {3:0.##})", go.name, p.x, p.y, p.z));
			Text text = go.GetComponent<Text> ();
			if (text != null)
				See (text, go.name + (go.activeSelf && text.enabled ? ": \"" + text.text + "\"" : ": off"));
			Slider slider = go.GetComponent<Slider> ();
			if (slider != null)
				See (slider, go.name + " = " + slider.value.ToString (CultureInfo.InvariantCulture));
			Animator animator = go.GetComponent<Animator> ();
			if (animator != null)
				See (animator, go.name + " animator: " + animator.triggers.LastOrDefault ());
			AudioSource audio = go.GetComponent<AudioSource> ();
			if (audio != null) {
				foreach (AudioClip clip in audio.played)
					changes.Add (go.name + " plays " + clip.name);
				audio.played.Clear ();
			}
		}
	}

	void See (Object item, string now) {
		string before;
		if (screen.TryGetValue (item, out before) && before != now)
			changes.Add (now);
		screen[item] = now;
	}
}

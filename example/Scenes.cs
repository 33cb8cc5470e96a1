using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene in code, as its scene file would: each script on an object named after its
/// class, and an object for each field that the scene fills, named after its owner and field.
/// </summary>
public static class Scenes {
	static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour> ();

	/// <summary>
	/// False for an index that has no scene here.
	/// </summary>
	public static bool Build (int index) {
		scripts.Clear ();
		switch (index) {
		case 1:
			Add<Opening_Sequence> ().gameObject.AddComponent<Text> ();
			break;
		case 2:
			Level ();
			break;
		case 3:
			Add<Death_Sequence> ();
			Make<Text> ("Opening_Sequence");
			break;
		case 4:
			Add<Credits> ().gameObject.AddComponent<Text> ();
			break;
		default:
			return false;
		}
		foreach (MonoBehaviour script in scripts)
			Fill (script);
		return true;
	}

	static void Level () {
		Player player = Add<Player> ();
		player.gameObject.tag = "Player";
		player.gameObject.AddComponent<Animator> ();
		CameraController camera = Add<CameraController> ();
		camera.target = player.transform;
		camera.transform.position = new Vector3 (0, 0, -10);
		MiniGameManager manager = Add<MiniGameManager> ();
		manager.gameObject.AddComponent<Animator> ();
		manager.lungSlider = Make<Slider> ("MiniGameManager.lungSlider");
		manager.lungSlider.maxValue = 1000;
		NPC_1 sleeper = Add<NPC_1> ();
		sleeper.gameObject.AddComponent<AudioSource> ();
		Text snore = Make<Text> ("Message_NPC1");
		sleeper.Message_NPC = snore.gameObject;
		InBubble (sleeper, snore);
		Add<NPC_2> ();
		Add<NPC_3> ();
		Add<NPC_4> ();
		Add<Deadpool> ();
		Add<Win> ();
		Add<Wall> ();
		Add<Wall_Brain> ();
		Add<Wall_Heart> ();
		Add<Wall_Lungs> ();
		Add<Wall_Soul> ();
		Add<Wall_Retrigger> ();
		Add<Audio_hits> ().gameObject.AddComponent<AudioSource> ();
		Add<Completed.Loader> ();
		foreach (var (owner, name) in new[] { ("NPC_2", "Message_NPC2"), ("NPC_3", "Message_NPC3"), ("NPC_4", "Message_NPC4"), ("Deadpool", "Message_Deadpool"), ("Win", "Win_Text") })
			InBubble (GameObject.Find (owner).GetComponent<MonoBehaviour> (), Make<Text> (name));
		foreach (string part in new[] { "Heart", "Brain", "Soul", "Lungs", "Spine", "Ribs", "Skull", "Body", "Legs", "Arms", "Eyes", "Ears", "Mouth" }) {
			GameObject pickup = new GameObject (part);
			pickup.tag = part;
			pickup.AddComponent<Collider2D> ();
		}
	}

	/// <summary>
	/// A script on its own object, with a Collider2D where it has a trigger method.
	/// </summary>
	static T Add<T> () where T : MonoBehaviour {
		GameObject go = new GameObject (typeof(T).Name);
		if (typeof(T).GetMethod ("OnTriggerEnter2D", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) != null)
			go.AddComponent<Collider2D> ();
		T script = go.AddComponent<T> ();
		scripts.Add (script);
		return script;
	}

	/// <summary>
	/// The text sits in the owner's speech bubble, its Dialogue_Box.
	/// </summary>
	static void InBubble (MonoBehaviour owner, Text text) {
		GameObject box = new GameObject (owner.GetType ().Name + ".Dialogue_Box");
		owner.GetType ().GetField ("Dialogue_Box").SetValue (owner, box);
		text.transform.parent = box.transform;
	}

	static T Make<T> (string name) where T : Component {
		return new GameObject (name).AddComponent<T> ();
	}

	/// <summary>
	/// Each public GameObject, component or clip field still empty gets its own, named after its
	/// owner and field.
	/// </summary>
	static void Fill (MonoBehaviour script) {
		foreach (FieldInfo field in script.GetType ().GetFields ()) {
			string name = script.GetType ().Name + "." + field.Name;
			if (field.GetValue (script) != null)
				continue;
			if (field.FieldType == typeof(GameObject))
				field.SetValue (script, new GameObject (name));
			else if (field.FieldType == typeof(AudioClip))
				field.SetValue (script, new AudioClip { name = name });
			else if (field.FieldType.IsSubclassOf (typeof(Component)))
				field.SetValue (script, new GameObject (name).AddComponent (field.FieldType));
		}
	}
}

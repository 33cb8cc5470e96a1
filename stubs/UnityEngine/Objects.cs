// A plain stand-in for the Unity engine, written from what the scripts call: objects and components
// of the loaded scene. Nothing is rendered; what the host must show is kept for it to read.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public class Object {
		public string name;

		public static GameObject Instantiate (GameObject original) {
			GameObject clone = new GameObject (original.name + "(Clone)");
			clone.tag = original.tag;
			return clone;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		readonly List<Component> components = new List<Component> ();

		public bool activeSelf { get; private set; }

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public GameObject (string name) {
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
			SceneManager.GetActiveScene ().objects.Add (this);
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type componentType) {
			Component component = (Component)Activator.CreateInstance (componentType);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component component in components) {
				if (component is T)
					return (T)component;
			}
			return null;
		}

		/// <summary>
		/// The first object of that name in the loaded scene that is active, and its parents too,
		/// else null.
		/// </summary>
		public static GameObject Find (string name) {
			return SceneManager.GetActiveScene ().objects.Find (o => o.activeInHierarchy && o.name == name);
		}

		/// <summary>
		/// Calls the method of that name, public or not, on each MonoBehaviour of this object that
		/// has one.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (Component component in components.ToArray ()) {
				MethodInfo method = component is MonoBehaviour ? component.GetType ().GetMethod (methodName,
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
				if (method != null)
					method.Invoke (component, method.GetParameters ().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Transform : Component {
		public Vector3 position;
		public Transform parent;
	}

	public class Collider2D : Behaviour {
	}

	public class Collider : Component {
	}

	public class Rigidbody : Component {
	}

	/// <summary>
	/// Plays no animation: the triggers set are kept, in order, for the host to read.
	/// </summary>
	public class Animator : Behaviour {
		public readonly List<string> triggers = new List<string> ();

		public void SetTrigger (string name) {
			triggers.Add (name);
		}
	}

	public class AudioClip : Object {
	}

	/// <summary>
	/// Plays no sound: the clips played are kept, in order, for the host to read.
	/// </summary>
	public class AudioSource : Behaviour {
		public readonly List<AudioClip> played = new List<AudioClip> ();

		public void PlayOneShot (AudioClip clip) {
			played.Add (clip);
		}
	}
}

// A plain stand-in for the Unity engine's UnityEngine.SceneManagement, written from what the
// scripts call. The scene's objects are built by the host, which is told of each load.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement {

	public struct Scene {
		internal List<GameObject> objects;

		public int buildIndex { get; internal set; }

		/// <summary>
		/// Every object of the scene, children too, for the host to send to and show.
		/// </summary>
		public GameObject[] GetRootGameObjects () {
			return objects.ToArray ();
		}
	}

	public static class SceneManager {
		static Scene active = new Scene { objects = new List<GameObject> () };

		/// <summary>
		/// Tells the host which scene to build.
		/// </summary>
		public static event Action<Scene> sceneLoaded;

		public static Scene GetActiveScene () {
			return active;
		}

		/// <summary>
		/// The old scene's objects are gone: Find no longer sees them, and the new scene holds
		/// what is built from now on.
		/// </summary>
		public static void LoadScene (int sceneBuildIndex) {
			active = new Scene { buildIndex = sceneBuildIndex, objects = new List<GameObject> () };
			if (sceneLoaded != null)
				sceneLoaded (active);
		}
	}
}

/*
 * On Awake, puts one new copy of the assigned soundManager object into the scene.
 */
using UnityEngine;

namespace Completed
{
	public class Loader : MonoBehaviour {

		public GameObject gameManager;	
		public GameObject soundManager;

		// Use this for initialization
		void Awake () {

			Instantiate(soundManager);
		}
	}
}

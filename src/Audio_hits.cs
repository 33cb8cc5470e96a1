/*
 * Plays hitSound once through this object's AudioSource whenever any collider enters its 2D
 * trigger.
 */
using UnityEngine;

public class Audio_hits : MonoBehaviour {

	public AudioClip hitSound;
	public AudioSource hit;

	// Use this for initialization
	void Awake () {
		hit = GetComponent<AudioSource> ();
	}
	
	void OnTriggerEnter2D (Collider2D other) {
		hit.PlayOneShot (hitSound);
	}
}

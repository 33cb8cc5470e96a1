using UnityEngine;

// Requires the player to collect the brain pickup in order for the wall entity to become inactive
public class Wall_Brain : MonoBehaviour {

	/// <summary>
	/// Any collider triggers the check; the wall only opens after brain.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) {

        if (Player.brain)
        {
            gameObject.SetActive(false);
        }
	}
}

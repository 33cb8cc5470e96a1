using UnityEngine;

// Requires the player to collect the heart pickup in order for the wall entity to become inactive
public class Wall_Heart : MonoBehaviour {

    /// <summary>
    /// Any collider triggers the check; the wall only opens after heart.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other) { 

        if (Player.heart)
        {
            gameObject.SetActive(false);
        }
    }
}

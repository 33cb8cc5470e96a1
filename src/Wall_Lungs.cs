using UnityEngine;

// Requires the player to collect the lungs pickup in order for the wall entity to become inactive
public class Wall_Lungs : MonoBehaviour {

    /// <summary>
    /// Any collider triggers the check; the wall only opens after lungs.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other) {

        if (Player.lungs)
        {
            gameObject.SetActive(false);
        }
    }
}

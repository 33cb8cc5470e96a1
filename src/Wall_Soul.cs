using UnityEngine;

// Requires the player to collect the soul pickup in order for the wall entity to become inactive
public class Wall_Soul : MonoBehaviour {

    /// <summary>
    /// Any collider triggers the check; the wall only opens after soul.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other) {

        if (Player.soul)
        {
            gameObject.SetActive(false);
        }
    }
}

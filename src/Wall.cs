/*
 * Deactivates this wall when anything enters its trigger, provided the brain, heart or soul has
 * been collected.
 */
using UnityEngine;

public class Wall : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D other) {
        // Any one of the three flags is enough, since all branches do the same thing.
        if (Player.brain)
        {
            gameObject.SetActive(false);
        }
        else if (Player.heart)
        {
            gameObject.SetActive(false);
        }
        else if (Player.soul)
        {
            gameObject.SetActive(false);
        }
    }
}

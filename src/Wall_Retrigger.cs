using UnityEngine;

//The previous wall is active, but contacting this wall retriggers the walls back on
public class Wall_Retrigger : MonoBehaviour {

    public GameObject wall1, wall2;

    /// <summary>
    /// Both walls start hidden, so the path stays open until this trigger is crossed.
    /// </summary>
    void Start()
    {
        wall1.SetActive(false); //This doesn't remove the wall, just sets it to inactive
        wall2.SetActive(false);
    }

    /// <summary>
    /// Any collider turns the walls back on, not just the player.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other) { //When something enters this trigger, turn the walls back on

        wall1.SetActive(true);
        wall2.SetActive(true);
    }
}

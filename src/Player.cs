/*
 * Moves the player with axis input while no minigame is running, and on trigger contact with a
 * tagged pickup records the collected part in a shared static flag. It then hides the pickup,
 * shows the matching part on the player, and tells MiniGameManager to load a minigame by number.
 * Wall scripts read the static flags to decide whether a wall disappears on contact. Because the
 * flags are static they are shared by every Player and outlive one, so Start clears them before
 * any pickup is counted.
 */
using UnityEngine;

public class Player : MonoBehaviour {

    //Boolean values for each of the minigames
    public static bool 
        brain,
        soul,
        heart,
        lungs,
        spine,
        ribs,
        skull,
        body,
        legs,
        arms,
        eyes,
        ears,
        mouth;
    //GameObjects which represent the actual parts which the player will pickup
    public GameObject Heart, Lungs, Brain, Spine, Ribs, Skull, Body, Legs, Arms, Eyes, Ears, Mouth;
    /// <summary>
    /// Fetched from this same GameObject in Start; only the heart branch uses it, so the player
    /// needs an Animator for that pickup to work.
    /// </summary>
    private Animator animator;
    /// <summary>
    /// World units per second, editable in the Inspector.
    /// </summary>
    [SerializeField] private float speed = 2f;
    
    /// <summary>
    /// The part objects assigned in the Inspector must all be set, since each is deactivated here
    /// and later shown when its pickup is collected.
    /// </summary>
    void Start () {
        //Set all the booleans here to false since the player hasn't collected any parts
        brain = false; 
        soul = false;
        heart = false;
        lungs = false;
        spine = false;
        ribs = false;
        skull = false;
        body = false;
        legs = false;
        arms = false;
        eyes = false;
        ears = false;
        mouth = false;
        //Set all the "pickups" to inactive
        Heart.SetActive(false);
        Lungs.SetActive(false);
        Brain.SetActive(false);
        Spine.SetActive(false);
        Ribs.SetActive(false);
        Skull.SetActive(false);
        Body.SetActive(false);
        Legs.SetActive(false);
        Arms.SetActive(false);
        Eyes.SetActive(false);
        Ears.SetActive(false);
        Mouth.SetActive(false);

        animator = GetComponent<Animator>();
    }

    void Update () {
        // Movement is frozen while MiniGameManager reports a minigame in progress.
        if (!MiniGameManager.gameOn)
        {
            // Each axis gives a value from -1 to 1, and z stays 0 so the player remains on the 2D
            // plane.
            Vector3 positionDelta = new Vector3(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"), 0);
            // Scaling by deltaTime makes the speed independent of frame rate; for example, full
            // right input with speed 2 and a 0.02 s frame moves the player 0.04 units.
            transform.position += positionDelta * speed * Time.deltaTime;
        }
    }

    void OnTriggerEnter2D(Collider2D other) { //Pickup detection

        // The tags are checked one at a time and only the first match runs; a collider with any
        // other tag changes nothing.
        if (other.tag == "Heart")
        {
            heart = true; //When the player contacts this heart, change the boolean to true
            MiniGameManager.isPickedUp = true; //Tell minigamemanager that a pickup is contacted
            MiniGameManager.minigameNumber = 1; //Tell minigamemanger what minigame to load
            Debug.Log("it is: " + MiniGameManager.isPickedUp); //print to confirm
            // Deactivating the pickup stops it from firing this trigger again.
            other.gameObject.SetActive(false); //set this pickup to inactive
            Heart.SetActive(true); //set the corresponding entry in the player to active
            // The heart is the only pickup that also starts a player animation.
            animator.SetTrigger("HeartIdle");
        }
        else if (other.tag == "Brain")
        {
            brain = true;
            MiniGameManager.isPickedUp = true;
            // Minigame numbers follow the branches: heart 1, brain 2, lungs 3, spine 4, ribs 5,
            // skull 6, body 7, legs 8, arms 9, eyes 10, ears 11, mouth 12.
            MiniGameManager.minigameNumber = 2;
            Debug.Log("it is: " + MiniGameManager.isPickedUp);
            other.gameObject.SetActive(false);
            Brain.SetActive(true);
        }
        else if (other.tag == "Soul") //The "soul" isn't a part of the human body, so contacting it means that the player wins
        {
            // The soul has no part object on the player to show.
            soul = true;
            MiniGameManager.isPickedUp = true;
            // The soul passes 0 rather than a number from 1 to 12.
            MiniGameManager.minigameNumber = 0;
            Debug.Log("it is: " + MiniGameManager.isPickedUp);
            other.gameObject.SetActive(false);
            transform.position = new Vector3(14, 23, 0); //move the player to the end of the maze
        }
        else if (other.tag == "Lungs")
        {
            lungs = true;
            MiniGameManager.isPickedUp = true;
            MiniGameManager.minigameNumber = 3;
            Debug.Log("it is: " + MiniGameManager.isPickedUp);
            other.gameObject.SetActive(false);
            Lungs.SetActive(true);
        }
        else if (other.tag == "Spine")
        {
            spine = true;
            MiniGameManager.isPickedUp = true;
            MiniGameManager.minigameNumber = 4;
            Debug.Log("it is: " + MiniGameManager.isPickedUp);
            other.gameObject.SetActive(false);
            Spine.SetActive(true);
        }
        else if (other.tag == "Ribs")
        {
            ribs = true;
            MiniGameManager.isPickedUp = true;
            MiniGameManager.minigameNumber = 5;
            Debug.Log("it is: " + MiniGameManager.isPickedUp);
            other.gameObject.SetActive(false);
            Ribs.SetActive(true);
        }
        else if (other.tag == "Skull")
        {
            skull = true;
            MiniGameManager.isPickedUp = true;
            MiniGameManager.minigameNumber = 6;
            Debug.Log("it is: " + MiniGameManager.isPickedUp);
            other.gameObject.SetActive(false);
            Skull.SetActive(true);
        }
        else if (other.tag == "Body")
        {
            body = true;
            MiniGameManager.isPickedUp = true;
            MiniGameManager.minigameNumber = 7;
            Debug.Log("it is: " + MiniGameManager.isPickedUp);
            other.gameObject.SetActive(false);
            Body.SetActive(true);
        }
        else if (other.tag == "Legs")
        {
            legs = true;
            MiniGameManager.isPickedUp = true;
            MiniGameManager.minigameNumber = 8;
            Debug.Log("it is: " + MiniGameManager.isPickedUp);
            other.gameObject.SetActive(false);
            Legs.SetActive(true);
        }
        else if (other.tag == "Arms")
        {
            arms = true;
            MiniGameManager.isPickedUp = true;
            MiniGameManager.minigameNumber = 9;
            Debug.Log("it is: " + MiniGameManager.isPickedUp);
            other.gameObject.SetActive(false);
            Arms.SetActive(true);
        }
        else if (other.tag == "Eyes")
        {
            eyes = true;
            MiniGameManager.isPickedUp = true;
            MiniGameManager.minigameNumber = 10;
            Debug.Log("it is: " + MiniGameManager.isPickedUp);
            other.gameObject.SetActive(false);
            Eyes.SetActive(true);
        }
        else if (other.tag == "Ears")
        {
            ears = true;
            MiniGameManager.isPickedUp = true;
            MiniGameManager.minigameNumber = 11;
            Debug.Log("it is: " + MiniGameManager.isPickedUp);
            other.gameObject.SetActive(false);
            Ears.SetActive(true);
        }
        else if (other.tag == "Mouth")
        {
            mouth = true;
            MiniGameManager.isPickedUp = true;
            MiniGameManager.minigameNumber = 12;
            Debug.Log("it is: " + MiniGameManager.isPickedUp);
            other.gameObject.SetActive(false);
            Mouth.SetActive(true);
        }
    }
}

using UnityEngine;
using UnityEngine.UI;

public class Win : MonoBehaviour
{
    public GameObject Dialogue_Box;
    Text message; //Text element in the victim's speech bubble

    void Start()
    {
        // GameObject.Find sees only active objects, so Win_Text is found before the speech bubble
        // that holds it is hidden; it must be active at start and carry a Text.
        message = GameObject.Find("Win_Text").GetComponent<Text>(); //find the object named "Win_Text" in the scene
        Dialogue_Box.SetActive(false);
        message.enabled = false; //turn off the text
        message.text = string.Empty; //empty the text
    }
        //display the win text with the speech bubble 
    void OnTriggerEnter2D(Collider2D other) {

        // Only the player shows the bubble. Leaving hides and clears it, so every re-entry shows
        // it again.
        if (other.gameObject.tag == "Player")
        {
            Dialogue_Box.SetActive(true); //Player has reached the victim so show the speech bubble with the win text
            message.enabled = true;
            message.text = "You win the game of life! More to come...";
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            Dialogue_Box.SetActive(false); //Player has exited the victim collider so get rid of the speech bubble
            message.enabled = false;
            message.text = string.Empty;
        }
    }

}

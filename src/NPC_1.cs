/*
 * Shows a numbered run of sleep and greeting lines for an NPC, playing a sound and showing the
 * dialogue objects when the player enters its trigger and hiding them on exit. Update writes the
 * text from the static counter every frame; Return advances the counter and leaving the trigger
 * resets it to 0.
 */
using UnityEngine;
using UnityEngine.UI;


public class NPC_1 : MonoBehaviour {
	public GameObject Message_NPC;
	/// <summary>
	/// Static, so shared by every NPC_1 and not reset by Start.
	/// </summary>
	public static int NPC_Dialogue;
	public GameObject Dialogue_Box;
	public AudioClip NPC1Sound;
	public AudioSource NPC1;
	
	private Text message;

	// Use this for initialization
	void Start () {
		message  = GameObject.Find("Message_NPC1").GetComponent<Text>();
		Dialogue_Box.SetActive (false);
		NPC1 = GetComponent<AudioSource> ();
		Message_NPC.SetActive (false);
	}


	// Update is called once per frame
	void Update () {
	
		// Return is counted even while the player is outside the trigger, since Update runs
		// regardless.
		if (Input.GetKeyDown(KeyCode.Return)){

			NPC_Dialogue++;
		}
		// Past 13 no case matches and the last text stays.
		switch (NPC_Dialogue) {
		case 0:
			
			message.text  = "zZzZzZz";
			
			break;
						case 1:
			message.text  = "ZzZzZzZ";
			
			break;
						case 2:
			message.text  = "zZzZzZz";
			
			break;
			
		case 3:
			message.text  = "Oh Hello! welcome to the land of the living... ";
			
			break;
			
		case 4:
			message.text  = "Wait... WHAT!? You're alive! ";
			
			break;
			
		case 5:
			message.text  = "We've been waiting for a new creature to be born for centuries! ";
			
			break;
			
		case 6:
			message.text  = "What took you so long?! ";
			
			break;
			
		case 7:
			message.text  = "Well, thanks for finally showing up...";
			
			break;
			
		case 8:
			message.text  = "As you know, Death has run rampant in our world.";
			
			break;
			
		case 9:
			message.text  = "You'll need a body to fight death...";
			
			break;
			
		case 10:
			message.text  = "Go and kill Death with life!";
			
			break;
			
		case 11:
			message.text  = "Now where was I? ";
			
			break;

		case 12:
			message.text  = "ZzZzZzZ";
			
			break;
			
		case 13:
			message.text = "zZzZzZz";
			
			break;
			
		
		}
	
	}
	void OnTriggerEnter2D (Collider2D other) {
		
		if(other.gameObject.tag ==	"Player"){
			Message_NPC.SetActive(true);
			NPC1.PlayOneShot(NPC1Sound);
			Dialogue_Box.SetActive (true);
			
			
		}
		
	}
	
	void OnTriggerExit2D (Collider2D other) {
		
		if(other.gameObject.tag ==	"Player"){
			Message_NPC.SetActive(false);
			Dialogue_Box.SetActive (false);
			// Reset here so the next visit begins at the first line.
			NPC_Dialogue = 0;
		}
		
	}
}

/*
 * Plays the opening narration: Return advances a step counter, and Update writes the matching line
 * every frame, so the text always follows the counter. Step 17 loads scene 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class Opening_Sequence : MonoBehaviour {
	/// <summary>
	/// Static; Start sets it back to 0, so each visit starts the narration again. Once it passes 17
	/// no case matches.
	/// </summary>
	public static int Opening;
	/// <summary>
	/// Prompt object shown at Start and hidden from step 1 on.
	/// </summary>
	public GameObject instruction;

	private Text message;

	// Use this for initialization
	void Start () {
		Opening = 0;
		// Found by name, so the scene needs an object called Opening_Sequence with a Text
		// component, or this line throws.
		message  = GameObject.Find("Opening_Sequence").GetComponent<Text>();
		instruction.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
		// GetKeyDown is true only on the frame of the press, so holding Return advances just one
		// step.
		if (Input.GetKeyDown(KeyCode.Return)){
		
			Opening++;
		}
		
		switch (Opening) {
		case 0:
			message.text = "In the beginning...";
			break;
			
		case 1:
			message.text = "There was light and dark.";
			instruction.SetActive (false);
			break;
			
		case 2:
			message.text = "Good and evil.";

			break;
			
		case 3:
			message.text = "Life and death.";


			break;
			
		case 4:
			message.text = "There has always been a struggle between the two forces.";

			break;
			
		case 5:
			message.text = "Death is winning.";
				
			break;
			
		case 6:
			message.text = "It is sad, but true...";
			// Hides the prompt again; it is already off from step 1 unless something else turned
			// it on.
			instruction.SetActive (false);
			break;
			
		case 7:
			message.text = "Death has put a stranglehold on the essence of my lifeforce.";

			break;
			
		case 8:
			message.text = "You are my last hope.";

			break;
			
		case 9:
			message.text = "No life has been created for far too long.";

			break;
			
		case 10:
			message.text = "The creatures of this world are growing worried.";

			break;
			
		case 11:
			message.text = "Your arrival has been prophesized for centuries.";

			break;
			
		case 12:
			message.text = "It is time for you to enter this world...";

			break;
			
		case 13:
			message.text = "Right now, you're nothing, but I can grant you life!";

			break;
			
		case 14:
			message.text = "But you'll need to find yourself a body.";

			break;
			
		case 15:
			message.text = "Before you go, heed my warning:";

			break;
			
		case 16:
			message.text = "Death knows you're coming...";

			break;
			
		case 17:
			message.text = "Good luck...";
			// Reached after 17 presses of Return; the load is requested in each frame the counter
			// stays at 17.
			Application.LoadLevel(2); 
			break;
		}
		
	}
}

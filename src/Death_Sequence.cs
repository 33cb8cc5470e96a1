using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Closing speech, one line per Enter press, with the count held in a static field.
/// </summary>
public class Death_Sequence : MonoBehaviour {
	/// <summary>
	/// Static; Start sets it back to 0, so each visit starts at the first line.
	/// </summary>
	public static int Death;
	public GameObject instruction;
	
	private Text message;
	
	// Use this for initialization
	void Start () {
		Death = 0;
		// Writes to the same "Opening_Sequence" Text name that Opening_Sequence uses.
		message  = GameObject.Find("Opening_Sequence").GetComponent<Text>();
		instruction.SetActive (true);
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Return)){
			
			Death++;
		}
		
		// Values above 9 match no case, so the last line stays on screen.
		switch (Death) {
		case 0:
			message.text = "Welcome to the END";
			break;
			
		case 1:
			message.text = "This is not the end of me.";
			// Hides the Enter prompt after the first press.
			instruction.SetActive (false);
			break;
			
		case 2:
			message.text = "But the end of you!";
				
			break;
				
		case 3:
			message.text = "You think you're all high and mighty ehhh!";
			
			break;
				
		case 4:
			message.text = "But you're an abomination!";
				
			break;
				
		case 5:
			message.text = "You should have never been given life...";
			
			break;
		case 6:
			message.text = "It's time to die freak!";
			
			break;
				
		case 7:
			message.text = "And if I'm to kill a freak... ";
			
			break;
				
		case 8:
			message.text = "Than I'll fight freak with freak!";
				
			break;
			
		case 9:
			message.text = "YOU FREAK!";
			break;
		}
		
	}


}

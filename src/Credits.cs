using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Credits pages that advance on Enter and return to scene 0 after the last name.
/// </summary>
public class Credits : MonoBehaviour {
	/// <summary>
	/// Static and shared by every instance; Start sets it back to 0, so each visit starts at the
	/// first page.
	/// </summary>
	public static int creds;
	private Text message;

	// Use this for initialization
	void Start () {
		creds = 0;
		// Needs a GameObject named "Credits" holding a Text.
		message  = GameObject.Find("Credits").GetComponent<Text>();
	}

	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown(KeyCode.Return)){
			creds++;		

		}
		switch (creds) {	
				case 0:
				message.text = "Created By:";
					break;
			
				case 1:
				message.text = "Jamie Holloway";
					break;

				case 2:
				message.text = "Casey Marlin";
				break;

				case 3:
				message.text = "Robin Achterberg";
					break;

				// Reaching 4 clears the text and loads build index 0.
				case 4:
				message.text = ("");
				Application.LoadLevel(0); 
				break;
				
			}
	}

}

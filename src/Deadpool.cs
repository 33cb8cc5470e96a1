/*
 * Shows a dialogue box with one fixed line while an object tagged Player is inside this trigger,
 * and hides the box and clears the text when that object leaves; the Text is found by name at
 * Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Deadpool : MonoBehaviour {

	private Text message;
	public GameObject Dialogue_Box;

	// Use this for initialization
	void Start () {
		message  = GameObject.Find("Message_Deadpool").GetComponent<Text>();
		Dialogue_Box.SetActive(false);
		message.text = string.Empty;
	}

	void OnTriggerEnter2D (Collider2D other) {
		
		if(other.gameObject.tag ==	"Player"){
			Dialogue_Box.SetActive(true);
			message.text  = "Bad Deadpool... Good Deadpool!";		

		}

	}

	void OnTriggerExit2D (Collider2D other) {
		
		if(other.gameObject.tag ==	"Player"){
			Dialogue_Box.SetActive(false);
			message.text = string.Empty;
			
		}

	}
}

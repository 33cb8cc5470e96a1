/*
 * While an object tagged Player is inside this trigger, shows the dialogue box with one fixed
 * line; when it leaves, hides the box and empties the text, which Start also does.
 */
using UnityEngine;
using UnityEngine.UI;

public class NPC_2 : MonoBehaviour {

	public GameObject Dialogue_Box;
	private Text message;
	
	// Use this for initialization
	void Start () {
		message  = GameObject.Find("Message_NPC2").GetComponent<Text>();
		Dialogue_Box.SetActive (false);
		message.text = string.Empty;
	}
	
	void OnTriggerEnter2D (Collider2D other) {
		
		if(other.gameObject.tag ==	"Player"){
			Dialogue_Box.SetActive(true);
			message.text  = "Ugh you're gross!";	
			
		}
		
	}
	
	void OnTriggerExit2D (Collider2D other) {
		
		if(other.gameObject.tag ==	"Player"){
			Dialogue_Box.SetActive(false);
			message.text = string.Empty;
			
		}
		
	}
}

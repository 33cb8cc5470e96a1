/*
 * Runs a chain of short mini games chosen by the static minigameNumber; each opens while the
 * static isPickedUp flag is true and closes by clearing it. Start hides every panel, text and
 * button and resets the shared flags, but leaves minigameNumber as it is. Each frame Update shows
 * the current game and reads keys or the answer field: soul pouring with P (0), pressing Space
 * against a timer (1), a typed riddle answer (2) and a three stage timing slider (3). Cases 4 to
 * 13 only advance the number on each pickup, and cases 0 to 2 never change it.
 */
using UnityEngine;
using UnityEngine.UI;




public class MiniGameManager : MonoBehaviour {
	public GameObject background1;

	public GameObject minigameobject0;
	public GameObject minigameobject1;
	public GameObject minigameobject2;
	public GameObject minigameobject3;

	public Text MiniGame1_Text1;
	public Text MiniGame1_Text2;
	public Text MiniGame3_Text1;
	public Text Riddle;
	public Text Right;
	/// <summary>
	/// Number of P presses in game 0, capped at 4; its value picks which pour trigger is set.
	/// </summary>
	public int soulcount;
	/// <summary>
	/// Seconds left in game 1; counts down while above 0 and is put back to 12 after a failed
	/// round.
	/// </summary>
	public float timer = 12;
	/// <summary>
	/// Static, so one value for the whole program; true while a game panel is open, cleared by
	/// Button1, Button2 and each win.
	/// </summary>
	public static bool gameOn;
	public Text TimeLeft;
	public Text heartCounter;
	public int heartcount;
	public Text heartDirect;
	/// <summary>
	/// Static index of the current game; Start does not reset it, so it keeps its value when the
	/// scene reloads.
	/// </summary>
	public static  int minigameNumber;
	public InputField brainAnswer;
	[SerializeField] public static bool isPickedUp;
	public string userInput = string.Empty;
	
	public bool isWin;
	public string correctAnswer ="human";
	public string correctAnswer2= "a human";
	public string correctAnswer3= "person";
	public string correctAnswer4= "a person";
	public string correctAnswer5= "man";
	public string correctAnswer6= "a man";
	public string correctAnswer7= "people";
	public Slider lungSlider;
	/// <summary>
	/// True while the game 3 slider moves up, false while it moves down.
	/// </summary>
	public bool slideDir;
	/// <summary>
	/// Stages 2 and 3 clear this at the top of every frame, so it only holds the slider still
	/// between a stage 1 hit and the next frame.
	/// </summary>
	public bool isStopped;
	/// <summary>
	/// Stage of game 3: 1 to 3 while playing, 4 after the last hit.
	/// </summary>
	public int incrementer;
	public GameObject noneright;
	public GameObject oneright;
	public GameObject tworight;
	public GameObject allright;
	public Button MiniGame1_Button1;
	public Button MiniGame1_Button2;

	private Animator animator;
	/// <summary>
	/// Running total that delays the close after a correct riddle; only ever added to in this
	/// class.
	/// </summary>
	private float cur;
	public Animator pouranimator;



	// Use this for initialization
	void Start () {

		// timeScale is global and survives scene loads, so it is set back to 1 here for the timers
		// to run at normal speed.
		Time.timeScale = 1;
		TimeLeft.text= string.Empty;
		minigameobject0.SetActive (false);
		minigameobject1.SetActive (false);
		minigameobject2.SetActive (false);
		minigameobject3.SetActive (false);
		lungSlider.gameObject.SetActive (false);
		background1.SetActive (false);
		MiniGame1_Text1.enabled = false;
		MiniGame1_Text2.enabled = false;
		MiniGame3_Text1.enabled = false;
		MiniGame1_Button1.gameObject.SetActive (false);
		MiniGame1_Button2.gameObject.SetActive (false);
		minigameobject1.SetActive (false);
		minigameobject2.SetActive (false);
		Riddle.enabled = false;
		Right.enabled = false;
		brainAnswer.gameObject.SetActive (false);
		heartCounter.enabled = false;
		TimeLeft.enabled = false;
		heartDirect.enabled = false;
		incrementer = 1;
		gameOn = false;
		isPickedUp = false;
		noneright.SetActive (false);
		oneright.SetActive (false);
		tworight.SetActive (false);
		allright.SetActive (false);
		animator = GetComponent<Animator> (); 



	}

	/// <summary>
	/// Ends game 0 with the EvilSpirit trigger; clearing isPickedUp stops Update from reopening the
	/// panel on the next frame, while minigameNumber stays unchanged.
	/// </summary>
	public void Button1 () {
		animator.SetTrigger ("EvilSpirit");
		background1.SetActive (false);
		minigameobject0.SetActive (false);
		MiniGame1_Text2.enabled=false;
		MiniGame1_Button1.gameObject.SetActive (false);
		MiniGame1_Button2.gameObject.SetActive (false);
		isPickedUp = false;
		gameOn = false;
	}

	/// <summary>
	/// Same as Button1 but sets the Spirit trigger.
	/// </summary>
	public void Button2 () {
		animator.SetTrigger ("Spirit");
		background1.SetActive (false);
		minigameobject0.SetActive (false);
		MiniGame1_Text2.enabled=false;
		MiniGame1_Button1.gameObject.SetActive (false);
		MiniGame1_Button2.gameObject.SetActive (false);
		isPickedUp = false;
		gameOn = false;
	}

	// Update is called once per frame
	void Update () {

		switch (minigameNumber) {
		
			case 0:
			// Shows the panel every frame while the item is held; the trigger for the current
			// count is set again each frame, not only on the press.
			if (isPickedUp) {
					

						
					background1.SetActive (true);
					minigameobject0.SetActive (true);
					MiniGame1_Text1.enabled = true;
					
					Debug.Log ("WE PICKED UP FIRST ITEM");
					gameOn = true;

					if (isWin == false) {
						if (Input.GetKeyDown (KeyCode.P)) {
							if (soulcount < 4) {
								soulcount++;
							}
							
						}
						
						
						switch (soulcount) {
						case 1:
							pouranimator.SetTrigger ("Pour1");
							break;
							
						case 2:
							pouranimator.SetTrigger ("Pour2");
							break;

						case 3:
							pouranimator.SetTrigger ("Pour3");
							break;

						case 4:
							// At four pours the prompt swaps to the choice text and both buttons
							// appear until Button1 or Button2 closes the game.
							MiniGame1_Text1.enabled = false;
							pouranimator.SetTrigger ("Lastpour");
							MiniGame1_Text2.enabled = true;
							MiniGame1_Button1.gameObject.SetActive (true);
							MiniGame1_Button2.gameObject.SetActive (true);

							break;
						}
					}

				
				}

				break;

			case 1:
			if (isPickedUp) {
					
					
					background1.SetActive (true);
					minigameobject2.SetActive (true);
					
					Debug.Log ("WE PICKED UP Second ITEM");
					
					if (isWin == false) {
						
						// The timer runs, and presses count, only while timer is above 0.
						if (timer > 0) {
							timer -= Time.deltaTime;

							if(Input.GetKeyDown(KeyCode.Space)){
								heartcount+=1;
							}
						}
						TimeLeft.enabled = true;
						heartCounter.enabled=true;
						heartDirect.enabled=true;
						TimeLeft.text = "Time Left: " + (int)timer;
						heartCounter.text = "You Clicked " + heartcount + " times";
						Debug.Log ("WE ARE PLAYING Second MINI GAME");
						gameOn = true;
						
						bool rightAnswer = false;
						
						// The cast truncates toward zero, so the round is judged once timer drops
						// below 1, about 11 seconds after 12; e.g. at 0.98 with 60 presses it is
						// won, while with 59 the timer and count go back to 12 and 0.
						if ((int)timer == 0 && heartcount >= 60) {
							rightAnswer = true;
						} else if ((int)timer == 0 && heartcount < 60) {
							timer = 12;
							heartcount = 0;
							TimeLeft.text = "Time Left: " + (int)timer;
							heartCounter.text = "You Clicked " + heartcount + " times";
						}
						
						if (rightAnswer) {
							Debug.Log ("WE WON Second MINI GAME");
							TimeLeft.enabled = false;
							heartCounter.enabled=false;
							heartDirect.enabled=false;
							// isWin stays true after the win, so this branch stays shut until game
							// 2 or 3 sets it false.
							isWin = true;
							background1.SetActive (false);
							minigameobject2.SetActive (false);
							isPickedUp = false;
							gameOn = false;

							
						}
					}
					
					
					
					}
				break;

			case 2:
			if (isPickedUp) {

							background1.SetActive (true);
							minigameobject1.SetActive (true);
							
							// Set false every frame here, so the check below always passes while
							// the item is held.
							isWin = false;
							
							Debug.Log ("WE PICKED UP FIRST ITEM");
							
							
							
							if (isWin == false) {
									Debug.Log ("WE ARE PLAYING FIRST MINI GAME");
									gameOn = true;
									brainAnswer.gameObject.SetActive (true);
			
									bool rightAnswer = false;
									Riddle.enabled = true;
									

									if (rightAnswer == false) {

											// Compares the lowered text with seven exact answers;
											// nothing is trimmed, so "human " with a trailing
											// space does not match.
											if (brainAnswer.text.ToLower () == correctAnswer || brainAnswer.text.ToLower () == correctAnswer2
											    || brainAnswer.text.ToLower () == correctAnswer3 || brainAnswer.text.ToLower () == correctAnswer4  || brainAnswer.text.ToLower () == correctAnswer5 || brainAnswer.text.ToLower () == correctAnswer6 || brainAnswer.text.ToLower () == correctAnswer7){
													
													Right.enabled= true;
													rightAnswer = true;
											}
									}
									if (rightAnswer){
										
										float val =0;

										
										
										Debug.Log ("WE WON FIRST MINI GAME");
										Riddle.enabled = false;
										
									// cur keeps its count across frames and grows by 500 * 2 *
									// smoothDeltaTime in each, so at 60 fps the 75 limit is passed
									// in the fifth frame after the right answer.
									for(int i =0; i<500; i++){
										val = Time.smoothDeltaTime * 2f;
										cur = val + cur;
										Debug.Log("cur : " +cur);
										if(cur >75f){
											Right.enabled= false;
											isWin = true;
											background1.SetActive (false);
											minigameobject1.SetActive (false);
											isPickedUp = false;
											gameOn = false;

											
											userInput = string.Empty;
											
											
											
											
											// Emptying and hiding the field keeps this answer from
											// matching again on a later visit.
											brainAnswer.text = string.Empty;
											brainAnswer.gameObject.SetActive (false);

										}
									}
										
									}
											
												
									
									
									
							}
							
						
				
		}
			break;

		case 3:

		if (isPickedUp) {
			
			
			background1.SetActive (true);
			minigameobject3.SetActive (true);
			MiniGame3_Text1.enabled = true;
			isWin = false;
			lungSlider.gameObject.SetActive (true);
			// Hidden while the slider game is open and shown again when the last stage is hit.
			Cursor.visible = false;
			
			
			
			if (isWin == false) {
				bool rightAnswer = false;			
				var colors = lungSlider.colors;	
				
				if  (incrementer == 1) {
					Debug.Log ("the incrementer is:" + incrementer);
					noneright.SetActive(true);
					
					
					// Direction flips only when the value equals exactly 0 or 1000.
					if (lungSlider.value == 0){
						slideDir = true;
					}
					if (lungSlider.value == 1000){
						slideDir = false;
					}
					if (slideDir == true && isStopped == false)  { 
						lungSlider.value = lungSlider.value + 10; 
					}
					if (slideDir == false && isStopped == false) { 
						lungSlider.value = lungSlider.value - 10; 
					}
					
					
					
					
				// The zone test runs after the move, so stepping by 10 from 0 makes 50, 60 ... 100
				// green, six frames per pass; after a miss the slider restarts at 1 and only 51 to
				// 91 fall inside, five frames.
				if (lungSlider.value >=50 && lungSlider.value <=100) {
							
					colors.normalColor = Color.green;
					// colors is a copy of the ColorBlock struct, so it must be written back for
					// the change to show.
					lungSlider.colors = colors; 
						 
				}
				
				else {
						colors.normalColor = Color.red;
						lungSlider.colors = colors;
					}
					
					// A hit inside the zone moves to stage 2; a miss restarts the slider at 1 and
					// lets it move again.
					if (Input.GetKeyDown (KeyCode.Space)) {
						isStopped = true;
						if (lungSlider.value >= 50 && lungSlider.value <=100) {
							
							
							incrementer = 2;
							noneright.SetActive(false);
							oneright.SetActive(true);
						
							
							
						}else
						{
							isStopped = false;
							lungSlider.value = 1;
						}
						
					}
					
				}
				
				
				// Step 2 moves 12 per frame with the zone from 200 to 300.
				else if (incrementer == 2) {
					Debug.Log ("the incrementer is:" + incrementer);
					isStopped = false;
					if (lungSlider.value == 0){
						slideDir = true;
					}
					if (lungSlider.value == 1000){
						slideDir = false;
					}
					if (slideDir == true && isStopped == false)  { 
						lungSlider.value = lungSlider.value + 12; 
					}
					if (slideDir == false && isStopped == false) { 
						lungSlider.value = lungSlider.value - 12; 
					}
					
					
					
					
					if (lungSlider.value >=200 && lungSlider.value <=300) {
						
						colors.normalColor = Color.green;
						lungSlider.colors = colors; 
						
					}

					
					else {
						colors.normalColor = Color.red;
						lungSlider.colors = colors;
					}
					
					if (Input.GetKeyDown (KeyCode.Space)) {
						isStopped = true;
						lungSlider.value = lungSlider.value;
						// A hit between 200 and 300 moves to stage 3; a miss puts the slider at 0.
						if (lungSlider.value >= 200 && lungSlider.value <=300) {
							
					
							incrementer = 3;
							oneright.SetActive(false);
							tworight.SetActive(true);
							
						}else
						{
							isStopped = false;
							lungSlider.value = 0;
						}
						
					}
					
				}
				else if (incrementer == 3) {
					Debug.Log ("the incrementer is:" + incrementer);
					isStopped = false;
					if (lungSlider.value == 0){
						slideDir = true;
					}
					if (lungSlider.value == 1000){
						slideDir = false;
					}
					if (slideDir == true && isStopped == false)  { 
						lungSlider.value = lungSlider.value + 14; 
					}
					if (slideDir == false && isStopped == false) { 
						lungSlider.value = lungSlider.value - 14; 
					}
					
					
					
					
					if (lungSlider.value >=700 && lungSlider.value <=800) {
						
						colors.normalColor = Color.green;
						Debug.Log ("new section");
						lungSlider.colors = colors; 
						
					}
					
					
					else {
						colors.normalColor = Color.red;
						lungSlider.colors = colors;
					}
					
					if (Input.GetKeyDown (KeyCode.Space)) {
						isStopped = true;
						lungSlider.value = lungSlider.value;
						// A hit sets stage 4, hides the slider and sets rightAnswer, so the close
						// step below runs in this same frame.
						if (lungSlider.value >= 700 && lungSlider.value <=800) {

							Debug.Log ("SecondGameWon");

							incrementer = 4;
							tworight.SetActive(false);
							allright.SetActive(true);
							rightAnswer = true;
							lungSlider.gameObject.SetActive (false);

							
						}else
						{
							isStopped = false;
							lungSlider.value = 0;
						}
						
					}
					
				}
				// Closes the panels, restores the cursor and moves minigameNumber to 4, so the
				// next pickup goes to the pass-through cases.
				if (rightAnswer){
					
					isWin = true;
					background1.SetActive (false);
					minigameobject3.SetActive (false);
					MiniGame3_Text1.enabled = false;
					Cursor.visible = true;
					allright.SetActive(false);
					isPickedUp = false;
					minigameNumber ++;
					
					
				}
				
				
				
			}
			
			}
			break;
		
		// Cases 4 to 13 open nothing: each pickup clears the flag and moves minigameNumber on by
		// one, so after case 13 it reaches 14, where no case matches.
		case 4:
			isWin = true;
			if (isPickedUp) {
				
				
				
				isWin = true;
				
				isPickedUp = false;
				minigameNumber ++;
				
				
			}
			break;
			
		case 5:
			isWin = true;
			if (isPickedUp) {
				
				
				
				isWin = true;
				
				isPickedUp = false;
				minigameNumber ++;
				
				
			}
			break;
			
		case 6:
			isWin = true;
			if (isPickedUp) {
				
				
				
				isWin = true;
				
				isPickedUp = false;
				minigameNumber ++;
				
				
			}
			break;
			
		case 7:
			isWin = true;
			if (isPickedUp) {
				
				
				
				isWin = true;
				
				isPickedUp = false;
				minigameNumber ++;
				
				
			}
			break;
			
		case 8:
			isWin = true;
			if (isPickedUp) {
				
				
				
				isWin = true;
				
				isPickedUp = false;
				minigameNumber ++;
				
				
			}
			break;
			
		case 9:
			isWin = true;
			if (isPickedUp) {
				
				
				
				isWin = true;
				
				isPickedUp = false;
				minigameNumber ++;
				
				
			}
			break;
			
		case 10:
			isWin = true;
			if (isPickedUp) {
				
				
				
				isWin = true;
				
				isPickedUp = false;
				minigameNumber ++;
				
				
			}
			break;
			
		case 11:
			isWin = true;
			if (isPickedUp) {
				
				
				
				isWin = true;
				
				isPickedUp = false;
				minigameNumber ++;
				
				
			}
			break;
			
		case 12:
			isWin = true;
			if (isPickedUp) {
				
				
				
				isWin = true;
				
				isPickedUp = false;
				minigameNumber ++;
				
				
			}
			break;
			
		case 13:
			isWin = true;
			if (isPickedUp) {
				
				
				
				isWin = true;
				
				isPickedUp = false;
				minigameNumber ++;
				
				
			}

			break;


			
			
		}

	}
}

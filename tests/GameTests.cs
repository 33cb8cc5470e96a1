/*
 * Each test drives a Host through the example's scenes with the commands a user would type, and
 * compares the returned screen changes line by line. Scenes, Host's pending load and the scripts'
 * static fields live in static state that outlives one test, so the tests must not run in
 * parallel. Each test begins with Load, or with Level, which also resets the statics. Within one
 * Run, only the state at its end is compared with the last print, so several changes to one item
 * over many frames print as one line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// One test a job, through the example's scenes and commands, as a user runs them.
/// </summary>
public class GameTests {
	/// <summary>
	/// xUnit builds a fresh class instance for each test, so each test gets its own Host; the
	/// active scene is still whatever the last load left.
	/// </summary>
	readonly Host host = new Host ();

	public GameTests () {
		// Debug.Log writes to standard error, so this keeps the scripts' log out of the test
		// output.
		Console.SetError (TextWriter.Null);
	}

	/// <summary>
	/// Scenes.Build makes new objects but leaves static fields alone, so without these resets scene
	/// 2 would start from the previous test's progress.
	/// </summary>
	List<string> Level () {
		MiniGameManager.minigameNumber = 0;
		MiniGameManager.isPickedUp = false;
		NPC_1.NPC_Dialogue = 0;
		return host.Load (2);
	}

	/// <summary>
	/// Scenes.Add names each script's object after its class; Find sees it only while it and its
	/// parents are active.
	/// </summary>
	static MiniGameManager Manager () {
		return GameObject.Find ("MiniGameManager").GetComponent<MiniGameManager> ();
	}

	[Fact]
	public void OpeningStepsItsLinesThenLoadsTheLevel () {
		// After Start, Settle notes every item silently, so only what the first frame changes is
		// printed.
		Assert.Equal (new[] { "scene 1 loaded", "Opening_Sequence: \"In the beginning...\"" }, host.Load (1));
		Assert.Equal (new[] { "Opening_Sequence: \"There was light and dark.\"", "Opening_Sequence.instruction hidden" }, host.Run ("Return"));
		// Fifteen frames with Return held print one line, because Show compares only the end state
		// with the last print.
		Assert.Equal (new[] { "Opening_Sequence: \"Death knows you're coming...\"" }, host.Run ("Return 15"));
		// Settle shows the old scene once more before clearing it, so its last line comes before
		// "scene 2 loaded".
		Assert.Equal (new[] { "Opening_Sequence: \"Good luck...\"", "scene 2 loaded" }, host.Run ("Return"));
		Assert.Equal (new[] { "scene 1 loaded", "Opening_Sequence: \"In the beginning...\"" }, host.Load (1));
	}

	[Fact]
	public void ClosingSpeechStaysOnItsLastLine () {
		Assert.Equal (new[] { "scene 3 loaded", "Opening_Sequence: \"Welcome to the END\"" }, host.Load (3));
		Assert.Equal (new[] { "Opening_Sequence: \"This is not the end of me.\"", "Death_Sequence.instruction hidden" }, host.Run ("Return"));
		Assert.Equal (new[] { "Opening_Sequence: \"But the end of you!\"" }, host.Run ("Return"));
		Assert.Equal (new[] { "Opening_Sequence: \"YOU FREAK!\"" }, host.Run ("Return 7"));
		// Empty means that the text stays on its last line through further presses.
		Assert.Empty (host.Run ("Return 3"));
		Assert.Equal (new[] { "scene 3 loaded", "Opening_Sequence: \"Welcome to the END\"" }, host.Load (3));
	}

	[Fact]
	public void CreditsNameEachThenLoadSceneZero () {
		Assert.Equal (new[] { "scene 4 loaded", "Credits: \"Created By:\"" }, host.Load (4));
		Assert.Equal (new[] { "Credits: \"Jamie Holloway\"" }, host.Run ("Return"));
		Assert.Equal (new[] { "Credits: \"Casey Marlin\"" }, host.Run ("Return"));
		Assert.Equal (new[] { "Credits: \"Robin Achterberg\"" }, host.Run ("Return"));
		// Scenes.Build has no scene 0, so the host stops running and Program's loop ends.
		Assert.Equal (new[] { "Credits: \"\"", "scene 0 loaded: no scene here, the run ends" }, host.Run ("Return"));
		Assert.False (host.running);
		// running belongs to each Host, so a new Host can load again after a run has ended.
		Assert.Equal (new[] { "scene 4 loaded", "Credits: \"Created By:\"" }, new Host ().Load (4));
	}

	[Fact]
	public void SleepingNpcTalksWhileNearAndStartsAgainAfter () {
		Level ();
		// Lines come in the order that Scenes.Level created the objects: NPC_1, then its
		// Message_NPC1, then the Dialogue_Box.
		Assert.Equal (new[] { "NPC_1 plays NPC_1.NPC1Sound", "Message_NPC1 shown", "Message_NPC1: \"zZzZzZz\"", "NPC_1.Dialogue_Box shown" }, host.Run ("touch NPC_1"));
		Assert.Equal (new[] { "Message_NPC1: \"ZzZzZzZ\"" }, host.Run ("Return"));
		// Show prints "off" for a Text whose object is hidden or which is disabled.
		Assert.Equal (new[] { "Message_NPC1 hidden", "Message_NPC1: off", "NPC_1.Dialogue_Box hidden" }, host.Run ("leave NPC_1"));
		Assert.Contains ("Message_NPC1: \"zZzZzZz\"", host.Run ("touch NPC_1"));
	}

	[Fact]
	public void CharactersSpeakOnlyWhileThePlayerIsNear () {
		var speakers = new[] {
			("NPC_2", "Message_NPC2: \"Ugh you're gross!\"", "Message_NPC2: \"\""),
			("NPC_3", "Message_NPC3: \"I don't have a bellybutton...\"", "Message_NPC3: \"\""),
			("NPC_4", "Message_NPC4: \"I wish my legs were bigger...\"", "Message_NPC4: \"\""),
			("Deadpool", "Message_Deadpool: \"Bad Deadpool... Good Deadpool!\"", "Message_Deadpool: \"\""),
			("Win", "Win_Text: \"You win the game of life! More to come...\"", "Win_Text: off")
		};
		Level ();
		foreach (var (name, line, cleared) in speakers) {
			Assert.Equal (new[] { line, name + ".Dialogue_Box shown" }, host.Run ("touch " + name));
			Assert.Equal (new[] { cleared, name + ".Dialogue_Box hidden" }, host.Run ("leave " + name));
			// Heart is still active here, so Find sees it; its collider stands for anything
			// touching other than the Player.
			Collider2D pickup = GameObject.Find ("Heart").GetComponent<Collider2D> ();
			GameObject.Find (name).SendMessage ("OnTriggerEnter2D", pickup);
			// One idle frame after a non-player touch must change nothing.
			Assert.Empty (host.Run ("-"));
		}
	}

	[Fact]
	public void PlayerWalksUnlessAChallengeHoldsIt () {
		Level ();
		// 60 frames of 1/60 s make one second; the Player is expected to move 2 and -1 for axes 1
		// and -0.5.
		Assert.Contains ("Player at (2, -1, 0)", host.Run ("move 1 -0.5 60"));
		host.Run ("touch Soul");
		Assert.True (MiniGameManager.gameOn);
		// While a challenge is on, the Player's place must not change.
		Assert.DoesNotContain (host.Run ("move 1 0 60"), line => line.StartsWith ("Player at"));
	}

	[Fact]
	public void EachPickupSetsItsFlagAndShowsItsPart () {
		string[] parts = { "Soul", "Heart", "Brain", "Lungs", "Spine", "Ribs", "Skull", "Body", "Legs", "Arms", "Eyes", "Ears", "Mouth" };
		for (int number = 0; number < parts.Length; number++) {
			Level ();
			List<string> lines = host.Run ("touch " + parts[number]);
			// Each part has a static bool on Player named after it in lower case.
			Assert.True ((bool)typeof(Player).GetField (parts[number].ToLower ()).GetValue (null));
			Assert.Contains (parts[number] + " hidden", lines);
			// Soul moves the Player to (14, 23, 0) rather than showing a Player.Soul object.
			Assert.Contains (number == 0 ? "Player at (14, 23, 0)" : "Player." + parts[number] + " shown", lines);
			// Soul, Heart, Brain and Lungs set minigameNumber to 0, 1, 2 and 3.
			if (number <= 3)
				Assert.Equal (number, MiniGameManager.minigameNumber);
		}
		Level ();
		Assert.Contains ("Player animator: HeartIdle", host.Run ("touch Heart"));
	}

	[Fact]
	public void WallsOpenOnlyOnceTheirPartIsCollected () {
		var walls = new[] {
			("Wall", "Brain"), ("Wall", "Heart"), ("Wall", "Soul"),
			("Wall_Brain", "Brain"), ("Wall_Heart", "Heart"), ("Wall_Lungs", "Lungs"), ("Wall_Soul", "Soul")
		};
		foreach (var (wall, part) in walls) {
			Level ();
			Assert.DoesNotContain (wall + " hidden", host.Run ("touch " + wall));
			host.Run ("touch " + part);
			Assert.Contains (wall + " hidden", host.Run ("touch " + wall));
		}
		Level ();
		// Wall_Retrigger's walls start hidden, so Find returns null until the trigger shows them.
		Assert.Null (GameObject.Find ("Wall_Retrigger.wall1"));
		Assert.Equal (new[] { "Wall_Retrigger.wall1 shown", "Wall_Retrigger.wall2 shown" }, host.Run ("touch Wall_Retrigger"));
	}

	[Fact]
	public void CameraFollowsAndItsKeysReloadOrQuit () {
		Level ();
		host.Run ("move 1 0 60");
		Vector3 camera = GameObject.Find ("CameraController").transform.position;
		// After the Player reaches x = 2, the camera lies between 1 and 2, behind it, and keeps z
		// = -10.
		Assert.InRange (camera.x, 1f, 2f);
		Assert.Equal (-10, camera.z);
		host.Run ("touch Soul");
		// Alpha0 reloads scene 2 during a challenge, and the Player starts again at x = 0.
		Assert.Contains ("scene 2 loaded", host.Run ("Alpha0"));
		Assert.Equal (0, GameObject.Find ("Player").transform.position.x);
		Assert.Contains ("Player at (1, 0, 0)", host.Run ("move 1 0 30"));
		Assert.Contains ("scene 2 loaded", host.Run ("Joystick1Button7"));
		Assert.Equal (0, GameObject.Find ("Player").transform.position.x);
		// Escape loads scene 0, which ends the run.
		Assert.Equal (new[] { "scene 0 loaded: no scene here, the run ends" }, host.Run ("Escape"));
		Assert.False (host.running);
	}

	[Fact]
	public void SoulIsPouredThenEitherChoiceReleasesThePlayer () {
		foreach (var (button, trigger) in new[] { ("Button1", "EvilSpirit"), ("Button2", "Spirit") }) {
			Level ();
			host.Run ("touch Soul");
			// Each P press is expected to set the next pour trigger on the pour animator.
			Assert.Contains ("MiniGameManager.pouranimator animator: Pour1", host.Run ("P"));
			Assert.Contains ("MiniGameManager.pouranimator animator: Pour2", host.Run ("P"));
			Assert.Contains ("MiniGameManager.pouranimator animator: Pour3", host.Run ("P"));
			List<string> last = host.Run ("P");
			Assert.Contains ("MiniGameManager.pouranimator animator: Lastpour", last);
			Assert.Contains ("MiniGameManager.MiniGame1_" + button + " shown", last);
			Assert.Contains ("MiniGameManager animator: " + trigger, host.Run ("click " + button));
			Assert.False (MiniGameManager.gameOn);
			Assert.Contains ("Player at (14, 24, 0)", host.Run ("move 0 1 30"));
		}
	}

	[Fact]
	public void HeartNeedsSixtyTapsBeforeTimeRunsOut () {
		Level ();
		host.Run ("touch Heart");
		host.Run ("Space 59");
		// 59 + 605 frames at 1/60 s are about 11.07 s, so the timer has passed 11 with one tap too
		// few, and the challenge is still on.
		Assert.Contains ("MiniGameManager.heartCounter: \"You Clicked 0 times\"", host.Run ("- 605"));
		Assert.True (Manager ().timer > 11);
		Assert.True (MiniGameManager.gameOn);
		host.Run ("Space 60");
		Assert.Contains ("MiniGameManager.background1 hidden", host.Run ("- 610"));
		Assert.False (MiniGameManager.gameOn);
	}

	[Fact]
	public void BrainRiddleClosesOnlyOnAnAcceptedAnswer () {
		Level ();
		host.Run ("touch Brain");
		host.Run ("type dog");
		// A wrong answer changes nothing on screen and keeps the challenge on.
		Assert.Empty (host.Run ("- 10"));
		Assert.True (MiniGameManager.gameOn);
		// The type command joins the remaining words with single spaces, so this enters "A
		// Person".
		Assert.Contains ("MiniGameManager.Right: \"\"", host.Run ("type A Person"));
		Assert.Contains ("MiniGameManager.background1 hidden", host.Run ("- 4"));
		Assert.False (MiniGameManager.gameOn);
		Assert.Contains ("Player at (2, 0, 0)", host.Run ("move 1 0 60"));
	}

	[Fact]
	public void LungsNeedThreeStopsInsideTheZones () {
		Level ();
		host.Run ("touch Lungs");
		// The slider's maxValue was set to 1000 in Scenes.Level; after one Space it reads 1.
		Assert.Contains ("MiniGameManager.lungSlider = 1", host.Run ("Space"));
		host.Run ("- 4");
		Assert.Contains ("MiniGameManager.oneright shown", host.Run ("Space"));
		host.Run ("- 16");
		Assert.Contains ("MiniGameManager.tworight shown", host.Run ("Space"));
		host.Run ("- 33");
		Assert.Contains ("MiniGameManager.background1 hidden", host.Run ("Space"));
		Assert.Equal (4, MiniGameManager.minigameNumber);
	}

	[Fact]
	public void LaterPartsJustMoveTheChallengeOn () {
		string[] parts = { "Spine", "Ribs", "Skull", "Body", "Legs", "Arms", "Eyes", "Ears", "Mouth" };
		Level ();
		for (int i = 0; i < parts.Length; i++) {
			Assert.DoesNotContain ("MiniGameManager.background1 shown", host.Run ("touch " + parts[i]));
			// Spine through Mouth move minigameNumber from 5 to 13 without opening a challenge
			// screen.
			Assert.Equal (i + 5, MiniGameManager.minigameNumber);
			Assert.False (MiniGameManager.isPickedUp);
		}
	}

	[Fact]
	public void HitsPlayOnEveryTriggerAndLoaderSpawnsTheSoundManager () {
		Level ();
		// Fill names the empty soundManager field "Loader.soundManager", and Instantiate adds
		// "(Clone)" to the copy's name.
		Assert.NotNull (GameObject.Find ("Loader.soundManager(Clone)"));
		Assert.Contains ("Audio_hits plays Audio_hits.hitSound", host.Run ("touch Audio_hits"));
		host.Run ("leave Audio_hits");
		Assert.Contains ("Audio_hits plays Audio_hits.hitSound", host.Run ("touch Audio_hits"));
	}
}

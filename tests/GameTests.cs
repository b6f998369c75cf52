// The five jobs and the rules they rest on, played through the example's scene. One class: the
// scene and the scripts' statics are shared.
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit makes a new instance for each test, so this constructor runs before every test; tests of
/// one class also run one at a time, which the shared scene and statics need.
/// </summary>
public class GameTests {
	private StringWriter console = new StringWriter();

	public GameTests () {
		Console.SetOut(console);
		// Clears the buttons held at the end of the last test, so the first frame's buttons count
		// as newly pressed.
		Input.SetButtons(new string[0]);
		// These statics outlive the scene that Load clears, so they are set back before Start
		// runs.
		MazeRotationController.rotating = false;
		MazeRotationController.rotationAllowed = true;
		Example.Load();
	}

	/// <summary>
	/// Repeats one input line, so a button in it is held: GetButtonDown is true only in the first
	/// of these frames. Only the last frame's text comes back.
	/// </summary>
	private static string Frames (int count, string line = "") {
		string shown = null;
		for (int i = 0; i < count; i++) {
			shown = Example.Frame(line);
		}
		return shown;
	}

	private static Transform Find (string name) {
		return GameObject.Find(name).transform;
	}

	[Fact]
	public void LevelStartPlacesLevelZero () {
		Transform platform = Find("Platform_00");
		Assert.Equal("(-20.5, -7.2, 5.0)", platform.position.ToString());
		Assert.Equal(new[] { 0.7f, 0.7f }, new[] { platform.rotation.z, platform.rotation.w });
		Assert.Equal("(10.0, 0.4, 3.0)", platform.localScale.ToString());
		Assert.Equal("1: maze 0.0 | Rotations :0 | player (-8.3, -10.0, 5.7) | door (10.1, -11.0, 5.5) x1.25 | reset x0.00", Example.Frame(""));
		// Splitting on a text gives one piece more than its count, so 2 means powerDown played
		// once.
		Assert.Equal(2, console.ToString().Split("sound: powerDown").Length);
	}

	[Fact]
	public void PlayerFallsWalksAndJumpsOnlyFromTheFloor () {
		Example.Frame("Jump");
		Assert.True(Find("Player").position.y < -10);
		Assert.Contains("player (-8.3, -11.0, 5.7)", Frames(10));
		// Ten frames right move x from -8.3 to -4.7: 3.6 units in 0.2 s.
		Assert.Contains("player (-4.7, -11.0, 5.7)", Frames(10, "right"));
		Assert.DoesNotContain("sound: jump", console.ToString());
		Frames(5, "Jump");
		Assert.Contains("sound: jump", console.ToString());
		Assert.True(Find("Player").position.y > -9);
	}

	[Fact]
	public void MazeTurnsOnlyWithTurnsLeftAndCarriesTheDoor () {
		// With no turns left, Fire1 leaves the maze at 0.
		Assert.Contains("maze 0.0 | Rotations :0 | player (-8.3, -11.0, 5.7)", Frames(40, "Fire1"));
		Frames(60, "right");
		Assert.Contains("player (-4.0, -11.0, 5.7)", Frames(20));
		Assert.Contains("player (-3.7, -10.3, 5.7)", Example.Frame("Fire2"));
		Assert.Contains("Rotations :1 | player (-3.7, -10.3, 5.7)", Frames(29, "right"));
		Assert.Contains("Rotations :0", Example.Frame(""));
		// The door, a child of MazeRoot, has moved with the quarter turn from (10.1, -11.0) at the
		// start to (9.6, -11.3).
		Assert.Contains("maze 270.0 | Rotations :0 | player (-3.7, -11.0, 5.7) | door (9.6, -11.3, 5.5)", Frames(50));
	}

	[Fact]
	public void NextTurnWaitsUntilThePlayerLands () {
		GameObject.Find("MazeRoot").GetComponent<MazeRotationController>().rotationsRemaining = 2;
		Example.Frame("Fire1");
		Assert.Contains("Rotations :1", Frames(30));
		Assert.True(Find("Player").position.y > -11);
		// After one turn the count still shows 1 and the player is back on the floor at -11.
		Assert.Contains("maze 90.0 | Rotations :1 | player (-7.9, -11.0, 5.7)", Frames(40, "Fire2"));
		// The empty frame drops Fire2, so the next frame's Fire2 counts as a new press.
		Example.Frame("");
		Example.Frame("Fire2");
		Assert.Contains("Rotations :0", Frames(30));
	}

	[Fact]
	public void DoorTakesThePlayerToTheNextLevel () {
		Assert.Contains("Rotations :1 | player (-8.3, -10.0, 5.7) | door (11.3, 9.6, 5.5) x8.74", Frames(48, "right"));
		Assert.Contains("sound: goal", console.ToString());
		Assert.Contains("hit goal", console.ToString());
		Frames(300);
		// 300 idle frames take the door's x scale from 8.74 to about 1.29.
		Assert.InRange(Find("Door").localScale.x, 1.29f, 1.3f);
	}

	[Fact]
	public void LevelThreeWrapsToLevelZero () {
		GameManager manager = GameObject.Find("GameManagerObject").GetComponent<GameManager>();
		for (int i = 0; i < 3; i++) {
			// Three goals from level zero reach level three: two turns, the door at (3.0, -11.0).
			manager.hitGoal();
		}
		Assert.Contains("Rotations :2 | player (-8.3, -10.0, 5.7) | door (3.0, -11.0, 5.5)", Example.Frame(""));
		// A fourth goal wraps to level zero, with the door back at (10.1, -11.0).
		manager.hitGoal();
		Assert.Contains("Rotations :0 | player (-8.3, -10.1, 5.7) | door (10.1, -11.0, 5.5)", Example.Frame(""));
	}

	[Fact]
	public void ResetButtonPutsTheLevelBack () {
		Frames(60, "right");
		Example.Frame("Fire2");
		Assert.Contains("Rotations :0", Frames(40, "right"));
		// Pressing the reset button grows its x scale from 0 to 0.01; letting go puts back the
		// turn and the player's start.
		Assert.EndsWith("reset x0.01", Example.Frame("down"));
		string shown = Example.Frame("up");
		Assert.Contains("Rotations :1 | player (-8.3, -10.0, 5.7)", shown);
		Assert.EndsWith("reset x0.00", shown);
	}
}

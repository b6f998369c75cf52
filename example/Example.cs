// The start: does the engine's and the scene's part for the scripts in src/, one frame a line of input.
using System;
using System.Linq;
using UnityEngine;

public static class Example {
	private static int frame;
	private static GameObject maze, rotGUI, player, door, reset;

	// A new scene with each object and field that the scripts need, then Start on every object.
	public static void Load () {
		GameObject.scene.Clear();
		frame = 0;
		CharacterController.floor = -11;
		maze = new GameObject("MazeRoot");
		MazeRotationController rotation = maze.AddComponent<MazeRotationController>();
		rotGUI = rotation.rotGUI = new GameObject("RotationsText");
		rotGUI.AddComponent<GUIText>();
		player = new GameObject("Player");
		player.AddComponent<CharacterController>();
		PlayerController controller = player.AddComponent<PlayerController>();
		controller.mazeRoot = maze;
		controller.playerSounds = new AudioClip[] { new AudioClip("jump"), new AudioClip("goal") };
		rotation.player = player;
		door = Child("Door");
		door.AddComponent<Collider>();
		door.transform.localScale = new Vector3(1.25f, 2.2f, 1.8f);
		for (int i = 0; i < 7; i++) {
			Child("Platform_0" + i);
		}
		for (int i = 0; i < 3; i++) {
			Child("Block_0" + i);
		}
		new GameObject("GameManagerObject").AddComponent<GameManager>();
		GameObject sound = new GameObject("Audio");
		sound.AddComponent<AudioSource>();
		sound.AddComponent<AudioManager>().powerDown = new AudioClip("powerDown");
		reset = new GameObject("ResetButton");
		reset.AddComponent<ResetBut>();
		reset.transform.localScale = new Vector3(0, 0, 1);
		Send("Start");
	}

	private static GameObject Child (string name) {
		GameObject o = new GameObject(name);
		o.transform.parent = maze.transform;
		return o;
	}

	private static void Send (string methodName) {
		foreach (GameObject o in GameObject.scene.ToArray()) {
			o.SendMessage(methodName);
		}
	}

	// One frame of 0.02 s: Fire1, Fire2, Jump held; left, right walk; down, up the mouse on the reset button.
	public static string Frame (string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		Time.deltaTime = 0.02f;
		Input.SetButtons(words);
		Input.axes["Horizontal"] = words.Contains("right") ? 1 : words.Contains("left") ? -1 : 0;
		if (words.Contains("down")) {
			reset.SendMessage("OnMouseDown");
		}
		if (words.Contains("up")) {
			reset.SendMessage("OnMouseUp");
		}
		Send("Update");
		return FormattableString.Invariant($"{++frame}: maze {maze.transform.eulerAngles.z:F1} | {rotGUI.guiText.text} | player {player.transform.position} | door {door.transform.position} x{door.transform.localScale.x:F2} | reset x{reset.transform.localScale.x:F2}");
	}

	public static void Main () {
		Load();
		string line;
		while ((line = Console.ReadLine()) != null) {
			Console.WriteLine(Frame(line));
		}
	}
}

// A stand-in for the engine, not the engine: time and input that the host sets each frame, sound
// that only prints, the text on screen, and a character that moves over one floor into trigger boxes.
using System;
using System.Collections.Generic;

namespace UnityEngine {

public static class Time {
	public static float deltaTime;
}

public static class Input {
	public static Dictionary<string, float> axes = new Dictionary<string, float>();
	private static HashSet<string> held = new HashSet<string>(), last = new HashSet<string>();

	// The host names the buttons held in the new frame.
	public static void SetButtons (IEnumerable<string> buttons) {
		last = held;
		held = new HashSet<string>(buttons);
	}

	public static bool GetButton (string buttonName) { return held.Contains(buttonName); }
	public static bool GetButtonDown (string buttonName) { return held.Contains(buttonName) && !last.Contains(buttonName); }

	public static float GetAxis (string axisName) {
		float value;
		axes.TryGetValue(axisName, out value);
		return value;
	}
}

public class AudioClip : Object {
	public AudioClip (string name) {
		this.name = name;
	}
}

// No sound device: each clip that would play prints a line.
public class AudioSource : Behaviour {
	public AudioClip clip;

	public void Play () {
		PlayClipAtPoint(clip, transform.position, 1);
	}

	public static void PlayClipAtPoint (AudioClip clip, Vector3 position, float volume) {
		Console.WriteLine("sound: " + clip.name);
	}
}

public class GUIText : Behaviour {
	public string text;
}

public class Collider : Component {
}

public class ControllerColliderHit {
}

// No physics: one floor height that the host sets, and the boxes (position ± localScale / 2 in x
// and y) of other objects' Colliders, entered once until left.
public class CharacterController : Component {
	public static float floor;
	public bool isGrounded;
	private List<Collider> inside = new List<Collider>();

	public void Move (Vector3 motion) {
		Vector3 p = transform.position + motion;
		isGrounded = p.y <= floor;
		if (isGrounded) {
			p.y = floor;
		}
		transform.position = p;
		foreach (GameObject o in GameObject.scene.ToArray()) {
			Collider c = o.GetComponent<Collider>();
			if (c == null || o == gameObject) {
				continue;
			}
			if (!Touches(o.transform)) {
				inside.Remove(c);
			} else if (!inside.Contains(c)) {
				inside.Add(c);
				gameObject.SendMessage("OnTriggerEnter", c);
			}
		}
	}

	private bool Touches (Transform other) {
		Vector3 d = transform.position - other.position, size = (transform.localScale + other.localScale) * 0.5f;
		return Math.Abs(d.x) < size.x && Math.Abs(d.y) < size.y;
	}
}

}

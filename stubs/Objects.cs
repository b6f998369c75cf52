// A stand-in for the engine, not the engine: the scene as a list of objects, their components,
// messages by method name, and positions and rotations in world space under a parent.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public class Object {
	public string name;
}

public class GameObject : Object {
	// The current scene; the host empties it to load a new one.
	public static List<GameObject> scene = new List<GameObject>();
	public Transform transform;
	private List<Component> components = new List<Component>();

	public GameObject (string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		scene.Add(this);
	}

	public static GameObject Find (string name) {
		return scene.Find(o => o.name == name);
	}

	public T AddComponent<T> () where T : Component, new() {
		T c = new T();
		c.gameObject = this;
		components.Add(c);
		return c;
	}

	public T GetComponent<T> () where T : Component {
		return components.OfType<T>().FirstOrDefault();
	}

	public GUIText guiText {
		get { return GetComponent<GUIText>(); }
	}

	// Calls the method of that name, private ones too, on each component that has it.
	public void SendMessage (string methodName, object value = null) {
		foreach (Component c in components.ToArray()) {
			MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) {
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { value });
			}
		}
	}
}

public class Component : Object {
	public GameObject gameObject;

	public Transform transform {
		get { return gameObject.transform; }
	}

	public AudioSource audio {
		get { return GetComponent<AudioSource>(); }
	}

	public T GetComponent<T> () where T : Component {
		return gameObject.GetComponent<T>();
	}
}

public class Behaviour : Component {
}

public class MonoBehaviour : Behaviour {
	public static void print (object message) {
		System.Console.WriteLine(message);
	}
}

public class Transform : Component {
	// A child keeps its place relative to the parent, so it turns and moves with it.
	public Transform parent;
	public Vector3 localScale = new Vector3(1, 1, 1);
	private Vector3 localPosition;
	private Quaternion localRotation = Quaternion.identity;

	public Vector3 position {
		get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
		set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
	}

	public Quaternion rotation {
		get { return parent == null ? localRotation : parent.rotation * localRotation; }
		set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
	}

	// Degrees in [0, 360), undoing Quaternion.Euler's order: z, then x, then y.
	public Vector3 eulerAngles {
		get {
			Quaternion q = rotation;
			double x = System.Math.Asin(System.Math.Clamp(2 * (q.w * q.x - q.y * q.z), -1f, 1f));
			double y = System.Math.Atan2(2 * (q.w * q.y + q.x * q.z), 1 - 2 * (q.x * q.x + q.y * q.y));
			double z = System.Math.Atan2(2 * (q.w * q.z + q.x * q.y), 1 - 2 * (q.x * q.x + q.z * q.z));
			return new Vector3(Degrees(x), Degrees(y), Degrees(z));
		}
		set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
	}

	private static float Degrees (double radians) {
		double d = radians * 180 / System.Math.PI % 360;
		return (float)(d < 0 ? d + 360 : d);
	}
}

}

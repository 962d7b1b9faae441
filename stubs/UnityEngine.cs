// Stand-in for the Unity engine: only what src/ and the scene driver call. No rendering, sound
// or clock; it keeps what it was asked for.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object {
		public string name;
		public float destroyDelay;

		/// <summary>
		/// Unity copies the original together with its components. This stub instead makes an empty
		/// GameObject named with "(Clone)" and ignores the rotation.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			return clone;
		}

		public static void Destroy(Object obj) {
			GameObject.scene.Remove(obj as GameObject);
		}

		/// <summary>
		/// Unity removes the object after t seconds. This stub only records t, so the object stays
		/// in the scene.
		/// </summary>
		public static void Destroy(Object obj, float t) {
			obj.destroyDelay = t;
		}
	}

	public class GameObject : Object {
		public static List<GameObject> scene = new List<GameObject>();
		public string tag;
		public bool activeSelf = true;
		public Transform transform = new Transform();
		List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform.gameObject = this;
			scene.Add(this);
		}

		public static GameObject Find(string name) {
			return scene.Find(g => g.name == name);
		}

		public void SetActive(bool value) {
			bool enabling = value && !activeSelf;
			activeSelf = value;
			if (enabling)
				SendMessage("OnEnable");
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// This stub runs Awake here even on an inactive GameObject, whereas Unity waits until the
		/// object is activated.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			Call(component, "Awake", null);
			if (activeSelf)
				Call(component, "OnEnable", null);
			return component;
		}

		public void SendMessage(string methodName, object value = null) {
			foreach (Component component in components.ToArray())
				Call(component, methodName, value);
		}

		static void Call(Component component, string methodName, object value) {
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component { }
	public class Collider : Component { }
	public class Transform : Component { public Vector3 position; }
	public class AudioClip : Object { }
	public struct Quaternion { public static Quaternion identity; }
	public static class AudioListener { public static bool pause; }
	public static class Time { public static float timeScale = 1; }

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}

		public override string ToString() {
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public class AudioSource : Component {
		public List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip) {
			played.Add(clip);
		}
	}

	public static class Application {
		public static int loadedLevel;
		public static int? levelAsked;
		public static bool quitAsked;

		/// <summary>
		/// Only records the index, whereas Unity loads the scene.
		/// </summary>
		public static void LoadLevel(int index) {
			levelAsked = index;
		}

		public static void Quit() {
			quitAsked = true;
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) {
			return ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) {
			ints[key] = value;
		}

		public static void DeleteAll() {
			ints.Clear();
		}

		public static void Save() { }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement { }

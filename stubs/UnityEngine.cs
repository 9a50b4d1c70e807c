// A plain stand-in for the engine's API that the scripts call, not the engine: it renders nothing and prints on
// standard output, one line each, what the engine would show, play, load, open or quit.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
	}

	public class GameObject : Object {
		// The loaded scene's objects; a new object joins it, as in the engine.
		public static List<GameObject> scene = new List<GameObject>();
		public string tag;
		public bool activeSelf = true;
		public Transform transform = new Transform();
		List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find (string name) {
			return scene.Find(o => o.name == name);
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive (bool value) {
			if (value != activeSelf)
				Console.WriteLine(name + (value ? " shown" : " hidden"));
			activeSelf = value;
		}

		// Calls the method of that name on each of the object's scripts that has one, whatever its access.
		public void SendMessage (string methodName, object value = null) {
			foreach (Component component in components) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke(component, method.GetParameters().Length > 0 ? new[] { value } : null);
			}
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		public static void print (object message) {
			Console.WriteLine(message);
		}
	}

	public class Transform {
		// How far it has turned about each axis: the sum of axis × angle over RotateAround's calls.
		public Vector3 turned;

		public void RotateAround (Vector3 axis, float angle) {
			turned.x += axis.x * angle;
			turned.y += axis.y * angle;
			turned.z += axis.z * angle;
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public static Vector3 up { get { return new Vector3 { y = 1 }; } }
	}

	public struct Color {
		public float r, g, b, a;

		public override string ToString () {
			return string.Format("RGBA({0}, {1}, {2}, {3})", r, g, b, a);
		}
	}

	public class Camera : Component {
		public Color backgroundColor { set { Console.WriteLine(gameObject.name + " background " + value); } }
	}

	public static class RenderSettings {
		public static Color fogColor { set { Console.WriteLine("fog " + value); } }
	}

	public class Collider : Component {
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public void PlayOneShot (AudioClip clip) {
			Console.WriteLine("play " + clip.name);
		}
	}

	public class Texture : Object {
		public int width, height;
	}

	public static class Time {
		// deltaTime and time are set by the start each frame.
		public static float deltaTime, time, timeScale = 1;
	}

	public static class Screen {
		public static int width, height, sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		// The key that goes down in this frame, set by the start.
		public static KeyCode keyDown;

		public static bool GetKeyDown (KeyCode key) {
			return key == keyDown;
		}
	}

	public static class Application {
		// The scene that LoadLevel asked for, which the start loads at the end of the frame.
		public static string levelToLoad;
		public static bool quitting;

		public static void LoadLevel (string name) {
			Console.WriteLine("load " + name);
			levelToLoad = name;
		}

		public static void OpenURL (string url) {
			Console.WriteLine("open " + url);
		}

		public static void Quit () {
			Console.WriteLine("quit");
			quitting = true;
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class GUIStyle {
	}

	public static class GUI {
		public delegate void WindowFunction (int id);

		// Set by the start: the frame's click in screen pixels, and whether this OnGUI pass is the layout
		// pass, which draws and clicks nothing but notes where the windows are.
		public static (float x, float y)? click;
		public static bool layout;
		public static List<Rect> windows = new List<Rect>();
		// The window whose function runs, which rects are relative to; empty outside a window.
		static Rect open;

		static bool Hit (Rect r) {
			float x = click.Value.x - open.x, y = click.Value.y - open.y;
			return x >= r.x && y >= r.y && x < r.x + r.width && y < r.y + r.height;
		}

		// Windows sit on top: a click inside one reaches only its own buttons.
		public static bool Button (Rect position, string text, GUIStyle style) {
			return !layout && click != null && Hit(position) && (open.width > 0 || !windows.Exists(Hit));
		}

		public static void DrawTexture (Rect position, Texture image) {
			if (!layout)
				Console.WriteLine("draw {0} {1} {2} {3} {4}", image.name, position.x + open.x, position.y + open.y, position.width, position.height);
		}

		public static Rect Window (int id, Rect clientRect, WindowFunction func, string text, GUIStyle style) {
			if (layout)
				windows.Add(clientRect);
			else {
				open = clientRect;
				func(id);
				open = new Rect();
			}
			return clientRect;
		}
	}
}

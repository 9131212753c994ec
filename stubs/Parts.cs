// Stand-in for the rest of Unity that the scripts call (UnityEngine): time, input, screen, prefs,
// level loading, and the parts that would reach a device (sound, animation, particles, textures,
// GUI), which only hold their values here.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Time {
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;

		public static float deltaTime { get; internal set; }
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float time { get { return (float)Host.now; } }
	}

	public enum KeyCode { UpArrow = 273, DownArrow, RightArrow, LeftArrow }

	public static class Input {
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>(), lastKeys = new HashSet<KeyCode>();
		internal static bool button, lastButton;

		public static Vector3 mousePosition { get; internal set; }
		public static Vector3 acceleration { get; internal set; }

		public static bool GetKey (KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyDown (KeyCode key) { return keys.Contains(key) && !lastKeys.Contains(key); }
		public static bool GetMouseButton (int b) { return b == 0 && button; }
		public static bool GetMouseButtonDown (int b) { return b == 0 && button && !lastButton; }
		public static bool GetMouseButtonUp (int b) { return b == 0 && !button && lastButton; }

		internal static void EndFrame () {
			lastKeys = new HashSet<KeyCode>(keys);
			lastButton = button;
		}
	}

	public static class Screen {
		public static int width = 720, height = 1280;
	}

	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt (string key) { object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetInt (string key, int value) { prefs[key] = value; }
		public static string GetString (string key) { object v; return prefs.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetString (string key, string value) { prefs[key] = value; }
		public static void DeleteAll () { prefs.Clear(); }
	}

	// The host builds the objects of the level loaded.
	public static class Application {
		public static string loadedLevelName = "";

		public static void LoadLevel (string name) { loadedLevelName = name; }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
		public static void DrawRay (Vector3 start, Vector3 dir, Color color) { }
	}

	public static class Resources {
		public static Object Load (string path) { return new Texture2D { name = path }; }
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Material : Object {
		public Texture mainTexture;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class Font : Object { }

	public class GUIStyle { }

	public class GUIText : Component {
		public string text = "";
		public int fontSize;
	}

	public class GUITexture : Component {
		public Texture texture;
		public Rect pixelInset;

		// pixelInset moved by the position's x and y as fractions of the screen.
		public Rect GetScreenRect () {
			Vector3 p = transform.position;
			return new Rect(pixelInset.x + p.x * Screen.width, pixelInset.y + p.y * Screen.height, pixelInset.width, pixelInset.height);
		}
	}

	// GUI rects count y from the top of the screen.
	public static class GUI {
		public static bool Button (Rect position, string text) { return Input.GetMouseButtonDown(0) && Holds(position); }
		public static bool RepeatButton (Rect position, string text) { return Input.GetMouseButton(0) && Holds(position); }

		static bool Holds (Rect r) { return r.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)); }
	}

	public class AudioClip : Object {
		public float length = 1;
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public float volume = 1;
		double playingUntil;

		public bool isPlaying { get { return Host.now < playingUntil; } }

		public void Play () { playingUntil = Host.now + (clip ? clip.length : 0); }
		public void PlayOneShot (AudioClip clip) { }
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class Animator : Component {
		Dictionary<string, bool> flags = new Dictionary<string, bool>();

		public void SetBool (string name, bool value) { flags[name] = value; }
		public bool GetBool (string name) { bool v; return flags.TryGetValue(name, out v) && v; }
	}

	public class ParticleEmitter : Component {
		public bool emit;
	}

	public class ParticleSystem : Component {
		bool playing;

		public bool isPlaying { get { return playing; } }

		public void Play () { playing = true; }
		public void Stop () { playing = false; }
	}

	public class HingeJoint : Component { }
}

// Stand-in for UnityEngine's static services: Application, Time, Input, PlayerPrefs, Random, Mathf, Debug, AudioListener.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {
	public static class Application {
		internal static Dictionary<int, string> _sceneNames = new Dictionary<int, string>();
		internal static Dictionary<int, System.Action> _sceneBuilders = new Dictionary<int, System.Action>();
		private static int _loadedLevel;

		public static int loadedLevel {
			get { return _loadedLevel; }
		}

		public static SystemLanguage systemLanguage {
			get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "es" ? SystemLanguage.Spanish : SystemLanguage.English; }
		}

		/// <summary>
		/// Destroys every root object not kept by DontDestroyOnLoad, builds the level the host part
		/// registered (none builds an empty one), then tells every active object.
		/// </summary>
		public static void LoadLevel(int index) {
			foreach (GameObject gameObject in GameObject._all.ToArray()) {
				if (gameObject && gameObject.transform.parent == null && !gameObject._kept) {
					Object.Destroy(gameObject);
				}
			}
			_loadedLevel = index;
			System.Action build;
			if (_sceneBuilders.TryGetValue(index, out build)) {
				build();
			}
			foreach (GameObject gameObject in GameObject._all.ToArray()) {
				if (gameObject && gameObject.activeInHierarchy) {
					gameObject.SendMessage("OnLevelWasLoaded", index);
				}
			}
		}

		public static void LoadLevel(string name) {
			foreach (KeyValuePair<int, string> scene in _sceneNames) {
				if (scene.Value == name) {
					LoadLevel(scene.Key);
					return;
				}
			}
			Debug.Log("Level '" + name + "' is not in the build");
		}

		public static void Quit() {
			Debug.Log("Application.Quit");
		}

		// No browser here: the address is printed instead.
		public static void OpenURL(string url) {
			Debug.Log("OpenURL " + url);
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Input {
		internal static KeyCode _keyDown;

		public static bool GetKeyDown(KeyCode key) {
			return key == _keyDown;
		}
	}

	/// <summary>
	/// Values are kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs {
		private static Dictionary<string, int> _values = new Dictionary<string, int>();

		public static int GetInt(string key) {
			int value;
			_values.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value) {
			_values[key] = value;
		}

		public static void DeleteAll() {
			_values.Clear();
		}
	}

	public static class Random {
		private static System.Random _random = new System.Random();

		public static int Range(int min, int max) {
			return _random.Next(min, max);
		}
	}

	public static class Mathf {
		public static int Max(int a, int b) {
			return System.Math.Max(a, b);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			System.Console.WriteLine(message);
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}
}

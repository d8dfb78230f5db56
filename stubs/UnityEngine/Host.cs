// Stand-in for the Unity player's loop: what the host part calls to register scenes, run frames and start over.
using System.Collections.Generic;

namespace UnityEngine {
	public static class Host {
		/// <summary>
		/// Registers what Application.LoadLevel builds for a build index; sceneName may be null.
		/// </summary>
		public static void addScene(int buildIndex, string sceneName, System.Action build) {
			Application._sceneNames[buildIndex] = sceneName;
			Application._sceneBuilders[buildIndex] = build;
		}

		/// <summary>
		/// Runs one frame of the given seconds, with keyDown pressed during it: Start once on
		/// scripts new to the frame, then Update, on enabled scripts of active objects.
		/// </summary>
		public static void runFrame(float seconds, KeyCode keyDown = KeyCode.None) {
			Time.deltaTime = seconds * Time.timeScale;
			Input._keyDown = keyDown;
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject gameObject in GameObject._all) {
				foreach (Component component in gameObject._components) {
					if (component is MonoBehaviour) {
						scripts.Add((MonoBehaviour)component);
					}
				}
			}
			foreach (MonoBehaviour script in scripts) {
				if (runs(script) && !script._started) {
					script._started = true;
					script.send("Start", null);
				}
			}
			foreach (MonoBehaviour script in scripts) {
				if (runs(script) && script._started) {
					script.send("Update", null);
				}
			}
			Input._keyDown = KeyCode.None;
		}

		private static bool runs(MonoBehaviour script) {
			return script && script.enabled && script.gameObject.activeInHierarchy;
		}

		/// <summary>
		/// Starts the player over: every object destroyed, PlayerPrefs empty, time and volume reset.
		/// </summary>
		public static void reset() {
			foreach (GameObject gameObject in GameObject._all.ToArray()) {
				if (gameObject) {
					Object.Destroy(gameObject);
				}
			}
			PlayerPrefs.DeleteAll();
			Time.timeScale = 1;
			AudioListener.volume = 1;
		}
	}
}

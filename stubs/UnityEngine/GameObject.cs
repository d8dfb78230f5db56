// Stand-in for UnityEngine.GameObject: components, tag, active flag and the tag search over live objects.
using System.Collections.Generic;

namespace UnityEngine {
	public sealed class GameObject : Object {
		internal static List<GameObject> _all = new List<GameObject>();
		internal List<Component> _components = new List<Component>();
		internal bool _kept;
		private bool _active = true;
		public string tag = "Untagged";

		public GameObject(string name) {
			this.name = name;
			_all.Add(this);
			attach(new Transform());
		}

		public Transform transform {
			get { return (Transform)_components[0]; }
		}

		public GameObject gameObject {
			get { return this; }
		}

		public Renderer renderer {
			get { return GetComponent<Renderer>(); }
		}

		public bool activeSelf {
			get { return _active; }
		}

		internal bool activeInHierarchy {
			get { return _active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) {
			bool wasActive = activeInHierarchy;
			_active = value;
			if (!wasActive && activeInHierarchy) {
				wake();
			}
		}

		// As in the engine, Awake waits until the object is first active; OnEnable follows every activation.
		private void wake() {
			foreach (Component component in _components.ToArray()) {
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour) {
					behaviour.wake();
				}
			}
			foreach (Transform child in transform._children.ToArray()) {
				if (child.gameObject._active) {
					child.gameObject.wake();
				}
			}
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			attach(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour && activeInHierarchy) {
				behaviour.wake();
			}
			return component;
		}

		private void attach(Component component) {
			component._gameObject = this;
			_components.Add(component);
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component component in _components) {
				if (component is T) {
					return (T)component;
				}
			}
			return null;
		}

		/// <summary>
		/// Calls the named method, private too, on each script of this object, with value when the
		/// method takes an argument.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			// A method no script has is skipped silently, and inactive objects are reached too,
			// unlike Unity, which logs an error for no receiver by default and skips inactive
			// objects.
			foreach (Component component in _components.ToArray()) {
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour) {
					behaviour.send(methodName, value);
				}
			}
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			GameObject[] found = FindGameObjectsWithTag(tag);
			return found.Length > 0 ? found[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			// Any string works as a tag here, unlike Unity, which throws for undefined tags.
			return _all.FindAll(gameObject => gameObject.tag == tag && gameObject.activeInHierarchy).ToArray();
		}

		internal void destroy() {
			_destroyed = true;
			foreach (Component component in _components) {
				component._destroyed = true;
			}
			foreach (Transform child in transform._children.ToArray()) {
				child.gameObject.destroy();
			}
			transform.parent = null;
			_all.Remove(this);
		}
	}
}

// Stand-in for UnityEngine's components: Component, Behaviour, MonoBehaviour, Transform, Renderer, Collider, AudioSource.
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {
	public class Component : Object {
		internal GameObject _gameObject;

		public GameObject gameObject {
			get { return _gameObject; }
		}

		public Transform transform {
			get { return _gameObject.transform; }
		}

		public override string name {
			get { return _gameObject.name; }
			set { _gameObject.name = value; }
		}

		public string tag {
			get { return _gameObject.tag; }
		}

		public T GetComponent<T>() where T : Component {
			return _gameObject.GetComponent<T>();
		}

		public Renderer renderer {
			get { return GetComponent<Renderer>(); }
		}

		public AudioSource audio {
			get { return GetComponent<AudioSource>(); }
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool _awake;
		internal bool _started;

		internal void wake() {
			if (!_awake) {
				_awake = true;
				send("Awake", null);
			}
			if (this && enabled) {
				send("OnEnable", null);
			}
		}

		internal void send(string methodName, object value) {
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (System.Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType) {
				MethodInfo method = type.GetMethod(methodName, flags);
				if (method == null) {
					continue;
				}
				try {
					method.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] { value });
				} catch (TargetInvocationException e) {
					ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				}
				return;
			}
		}

		// Nothing here is ever invoked with a delay, so there is nothing to cancel.
		public void CancelInvoke(string methodName) {
		}
	}

	public class Transform : Component {
		internal List<Transform> _children = new List<Transform>();
		private Transform _parent;
		/// <summary>
		/// Position is a plain field here, so moving or reparenting a parent never moves its
		/// children, unlike Unity, where position is world space.
		/// </summary>
		public Vector3 position;
		public Vector3 eulerAngles;

		public Transform parent {
			get { return _parent; }
			set {
				if (_parent != null) {
					_parent._children.Remove(this);
				}
				_parent = value;
				if (value != null) {
					value._children.Add(this);
				}
			}
		}

		/// <summary>
		/// Finds a direct child by name, inactive ones included.
		/// </summary>
		public Transform FindChild(string childName) {
			return _children.Find(child => child.name == childName);
		}

		public void Rotate(Vector3 axis, float angle) {
			eulerAngles = new Vector3(eulerAngles.x + axis.x * angle, eulerAngles.y + axis.y * angle, eulerAngles.z + axis.z * angle);
		}
	}

	public class Renderer : Component {
		/// <summary>
		/// One shared Material per renderer here, unlike Unity, whose material getter hands each
		/// renderer its own copy on first access.
		/// </summary>
		public Material material = new Material();
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class BoxCollider : Collider {
	}

	public class AudioSource : Behaviour {
		public float volume = 1;
		private bool _playing;

		public bool isPlaying {
			get { return _playing; }
		}

		public void Play() {
			_playing = true;
		}
	}
}

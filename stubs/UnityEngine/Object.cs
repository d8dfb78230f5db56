// Stand-in for UnityEngine.Object: a destroyed object equals null and is false, as in the engine.
namespace UnityEngine {
	public class Object {
		private static int _lastID;
		private readonly int _id = ++_lastID;
		private string _name;
		internal bool _destroyed;

		public virtual string name {
			get { return _name; }
			set { _name = value; }
		}

		public int GetInstanceID() {
			return _id;
		}

		/// <summary>
		/// Destroys at once, unlike Unity, which waits until the frame ends.
		/// </summary>
		public static void Destroy(Object obj) {
			((GameObject)obj).destroy();
		}

		public static void DontDestroyOnLoad(Object target) {
			((GameObject)target)._kept = true;
		}

		public static implicit operator bool(Object obj) {
			return !ReferenceEquals(obj, null) && !obj._destroyed;
		}

		public static bool operator ==(Object a, Object b) {
			if (!a || !b) {
				return !a && !b;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals(object other) {
			return this == other as Object;
		}

		public override int GetHashCode() {
			return _id;
		}
	}
}

// Stand-in for UnityEngine's value types: Color, Vector2, Vector3, Material, Texture2D, KeyCode, SystemLanguage, RPC.
using System.Collections.Generic;

namespace UnityEngine {
	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color black {
			get { return new Color(0, 0, 0); }
		}

		public static Color white {
			get { return new Color(1, 1, 1); }
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up {
			get { return new Vector3(0, 1, 0); }
		}
	}

	/// <summary>
	/// Made here with no size, unlike Unity's Texture2D, whose constructors take a width and
	/// height.
	/// </summary>
	public class Texture2D : Object {
	}

	public class Material {
		private Dictionary<string, Vector2> _offsets = new Dictionary<string, Vector2>();
		public Color color;
		public Texture2D mainTexture;

		public Vector2 GetTextureOffset(string propertyName) {
			Vector2 offset;
			_offsets.TryGetValue(propertyName, out offset);
			return offset;
		}

		public void SetTextureOffset(string propertyName, Vector2 offset) {
			_offsets[propertyName] = offset;
		}
	}

	public enum KeyCode {
		None = 0,
		Escape = 27,
	}

	public enum SystemLanguage {
		English,
		Spanish,
	}

	public class RPC : System.Attribute {
	}
}

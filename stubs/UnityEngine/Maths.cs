// Stand-in for the Unity engine: the vectors, rectangles, bounds, colours and maths the scripts use.
namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static implicit operator Vector3 (Vector2 v) {
			return new Vector3 (v.x, v.y, 0);
		}
	}

	/// <summary>
	/// Unlike Unity's Vector2, this stub has no implicit conversion from Vector3, so a Vector3
	/// cannot be assigned where a Vector2 is wanted.
	/// </summary>
	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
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

	public struct Bounds {
		public Vector3 center, size;

		public Bounds (Vector3 center, Vector3 size) {
			this.center = center;
			this.size = size;
		}

		public Vector3 min { get { return new Vector3 (center.x - size.x / 2, center.y - size.y / 2, center.z - size.z / 2); } }
		public Vector3 max { get { return new Vector3 (center.x + size.x / 2, center.y + size.y / 2, center.z + size.z / 2); } }
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf {
		public static float Abs (float f) {
			return System.Math.Abs (f);
		}

		public static float Sin (float f) {
			return (float)System.Math.Sin (f);
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();

		/// <summary>An int from min to max, max excluded.</summary>
		public static int Range (int min, int max) {
			return random.Next (min, max);
		}
	}
}

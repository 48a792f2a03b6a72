// Stand-in for the Unity engine: the screen, an orthographic camera, sprites and their bounds,
// textures loaded from the Resources folder, and GUI texts. Nothing is drawn; the host prints them.
using System;
using System.Buffers.Binary;
using System.IO;

namespace UnityEngine {

	/// <summary>The screen's size in pixels, set by the host.</summary>
	public static class Screen {
		public static int width, height;
	}

	public class Camera : Component {
		public float orthographicSize = 5;

		public float aspect { get { return (float)Screen.width / Screen.height; } }
		public int pixelWidth { get { return Screen.width; } }

		public Vector3 ScreenToWorldPoint (Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3 (c.x + (p.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect, c.y + (p.y / Screen.height - 0.5f) * 2 * orthographicSize, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3 (((p.x - c.x) / (2 * orthographicSize * aspect) + 0.5f) * Screen.width, ((p.y - c.y) / (2 * orthographicSize) + 0.5f) * Screen.height, p.z - c.z);
		}
	}

	public abstract class Renderer : Component {
		public abstract Bounds bounds { get; }
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;

		/// <summary>Centred on the object, sized by the sprite's rect at 100 pixels a unit times the scale.</summary>
		public override Bounds bounds {
			get {
				Vector3 s = transform.localScale;
				return new Bounds (transform.position, new Vector3 (sprite.rect.width / 100 * s.x, sprite.rect.height / 100 * s.y, 0));
			}
		}
	}

	public class Sprite : Object {
		public Texture2D texture;
		public Rect rect;

		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot) {
			return new Sprite { name = texture.name, texture = texture, rect = rect };
		}
	}

	public class Texture2D : Object {
		public int width, height;

		public Texture2D (int width, int height) {
			this.width = width;
			this.height = height;
		}
	}

	public static class Resources {
		/// <summary>The PNG of that name in the Resources folder beside the build, or null.</summary>
		public static Object Load (string path) {
			string file = Path.Combine (AppContext.BaseDirectory, "Resources", path + ".png");
			if (!File.Exists (file))
				return null;
			// A PNG's width and height stand at bytes 16 and 20 of its header.
			byte[] png = File.ReadAllBytes (file);
			return new Texture2D (BinaryPrimitives.ReadInt32BigEndian (png.AsSpan (16)), BinaryPrimitives.ReadInt32BigEndian (png.AsSpan (20))) { name = path };
		}
	}

	public class GUIText : Component {
		public string text = "";
		public int fontSize;
		public Color color = new Color (1, 1, 1, 1);
	}
}

// Stand-in for Unity's scene parts: cameras, terrain, particles, textures, physics (box triggers
// and falling rigidbodies) and immediate-mode GUI, which records what it would draw.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5;

		public static Camera main
		{
			// Unity returns the first enabled camera tagged MainCamera; this takes the first
			// active object with any Camera, enabled or not.
			get { return Player.objects.Where(o => o.active).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			float w = Screen.width, h = Screen.height;
			Vector3 d = p - transform.position;
			// Treats every camera as orthographic and ignores its rotation and rect, unlike Unity.
			return new Vector3(w / 2 + d.x / (2 * orthographicSize * w / h) * w, h / 2 + d.y / (2 * orthographicSize) * h, d.z);
		}
	}

	public class TerrainData
	{
		public Vector3 size;
		// Normalised heights [z, x] and layer weights [z, x, layer], as Unity stores them.
		public float[,] heights = new float[1, 1];
		public float[,,] alphamap = new float[1, 1, 1];
		public int alphamapWidth { get { return alphamap.GetLength(1); } }
		public int alphamapHeight { get { return alphamap.GetLength(0); } }

		public float[,,] GetAlphamaps(int x, int y, int width, int height)
		{
			int layers = alphamap.GetLength(2);
			float[,,] map = new float[height, width, layers];
			for (int i = 0; i < height; i++)
				for (int j = 0; j < width; j++)
					for (int k = 0; k < layers; k++) map[i, j, k] = alphamap[y + i, x + j, k];
			return map;
		}
	}

	public class Terrain : Behaviour
	{
		public TerrainData terrainData;

		public static Terrain activeTerrain
		{
			get { return Player.objects.Where(o => o.active).Select(o => o.GetComponent<Terrain>()).FirstOrDefault(t => t != null); }
		}

		public float SampleHeight(Vector3 worldPosition)
		{
			Vector3 p = worldPosition - transform.position;
			int x = (int)(p.x / terrainData.size.x * (terrainData.heights.GetLength(1) - 1) + .5f);
			int z = (int)(p.z / terrainData.size.z * (terrainData.heights.GetLength(0) - 1) + .5f);
			return terrainData.heights[z, x] * terrainData.size.y;
		}
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	/// <summary>A blank placeholder: only its size.</summary>
	public class Texture : Object
	{
		public int width, height;
		public Texture(string name, int width, int height) { this.name = name; this.width = width; this.height = height; }
	}

	public class GUISkin : Object { }

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds) { }
	}

	public class RequireComponent : Attribute
	{
		/// <summary>
		/// Unity adds the required component on AddComponent; this attribute does nothing.
		/// </summary>
		public RequireComponent(Type type) { }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class ExecuteInEditMode : Attribute { }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	/// <summary>An axis-aligned box of the given size, centred on its object.</summary>
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		/// <summary>
		/// Unlike Unity, triggers fire with no Rigidbody on either side, only OnTriggerEnter is
		/// sent, and falling bodies pass through solid boxes.
		/// </summary>
		internal static void Step()
		{
			List<Component> live = Player.objects.Where(o => o.active).SelectMany(o => o.components).ToList();
			foreach (Rigidbody body in live.OfType<Rigidbody>())
			{
				body.velocity += Vector3.down * 9.81f * Time.deltaTime;
				body.transform.position += body.velocity * Time.deltaTime;
			}
			List<Collider> colliders = live.OfType<Collider>().ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (!(a.isTrigger || b.isTrigger) || !Overlap(a, b)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					a.gameObject.SendMessage("OnTriggerEnter", b);
					b.gameObject.SendMessage("OnTriggerEnter", a);
				}
			touching = now;
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 d = a.transform.position - b.transform.position, s = a.size + b.size;
			return Math.Abs(d.x) * 2 < s.x && Math.Abs(d.y) * 2 < s.y && Math.Abs(d.z) * 2 < s.z;
		}
	}

	/// <summary>
	/// Immediate-mode GUI: each call adds a line (kind, label, screen rect) to what the frame drew;
	/// a button is pressed when the host's click of that frame falls in it.
	/// </summary>
	public static class GUI
	{
		public static GUISkin skin;
		public static bool enabled = true;
		public static Vector2? click;
		public static readonly List<string> drawn = new List<string>();
		static Vector2 group;

		public static void BeginGroup(Rect position) { group = new Vector2(position.x, position.y); }
		public static void EndGroup() { group = Vector2.zero; }
		public static void Box(Rect position, string text) { Draw("Box", text, position); }
		public static void DrawTexture(Rect position, Texture image) { Draw("Texture", image.name, position); }

		public static bool Button(Rect position, string text)
		{
			Rect r = Draw("Button", text, position);
			Vector2 c = click.GetValueOrDefault();
			return enabled && click.HasValue && c.x >= r.x && c.x < r.x + r.width && c.y >= r.y && c.y < r.y + r.height;
		}

		static Rect Draw(string kind, string label, Rect r)
		{
			r.x += group.x;
			r.y += group.y;
			drawn.Add(kind + " " + label + " " + r);
			return r;
		}
	}
}

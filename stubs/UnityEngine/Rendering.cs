// Stand-in for Unity's UnityEngine rendering types (not Unity's code): Camera, Renderer, SpriteRenderer,
// MeshRenderer, Material, Sprite, TextMesh, written from how the game calls them.
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public float aspect { get { return Screen.width / (float)Screen.height; } }

		public static Camera main
		{
			get
			{
				return Engine.live.Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
					.SelectMany(g => g.components).OfType<Camera>().FirstOrDefault(c => c.enabled);
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			var c = transform.position;
			return new Vector3(c.x + (p.x / Screen.width * 2 - 1) * orthographicSize * aspect,
				c.y + (p.y / Screen.height * 2 - 1) * orthographicSize, c.z + p.z);
		}

		internal Bounds View
		{
			get { return new Bounds(transform.position, new Vector3(orthographicSize * aspect * 2, orthographicSize * 2, 0)); }
		}

		// World box of a box of this size centred on a transform, grown to hold its rotated corners.
		internal static Bounds Box(Transform t, Vector3 size)
		{
			var s = t.lossyScale;
			var r = t.rotation;
			var e = size / 2;
			Vector3 ax = r * new Vector3(s.x * e.x, 0, 0), ay = r * new Vector3(0, s.y * e.y, 0), az = r * new Vector3(0, 0, s.z * e.z);
			var ext = new Vector3(System.Math.Abs(ax.x) + System.Math.Abs(ay.x) + System.Math.Abs(az.x),
				System.Math.Abs(ax.y) + System.Math.Abs(ay.y) + System.Math.Abs(az.y),
				System.Math.Abs(ax.z) + System.Math.Abs(ay.z) + System.Math.Abs(az.z));
			return new Bounds(t.position, ext * 2);
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		// A sprite (blank here) is one unit square; a mesh one unit cube.
		internal virtual Vector3 Size { get { return Vector3.one; } }
		public Bounds bounds { get { return Camera.Box(transform, Size); } }

		public bool isVisible
		{
			get
			{
				var cam = Camera.main;
				return enabled && go.live && go.activeInHierarchy && cam != null && bounds.Intersects(cam.View);
			}
		}

		internal override Component CloneFor(GameObject owner)
		{
			var r = (Renderer)base.CloneFor(owner);
			r.material = new Material { color = material.color };
			return r;
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		internal override Vector3 Size { get { return new Vector3(1, 1, 0); } }
	}

	public class MeshRenderer : Renderer { }

	// A blank sprite: only its name.
	public class Sprite : Object { }

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}
}

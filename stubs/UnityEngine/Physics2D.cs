// Stand-in for Unity's UnityEngine 2D physics (not Unity's code): Collider2D, BoxCollider2D, Physics2D and
// RaycastHit2D, written from how the game calls them. Colliders are boxes; triggers run in Engine.Frame.
using System.Linq;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		internal virtual Vector2 Size { get { return new Vector2(1, 1); } }
		internal Bounds bounds { get { return Camera.Box(transform, Size); } }
	}

	// A new box fits the (one unit, blank) sprite, as Unity fits it to the sprite.
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		internal override Vector2 Size { get { return size; } }
	}

	public struct RaycastHit2D
	{
		internal Collider2D collider;
		public Transform transform { get { return collider != null ? collider.transform : null; } }
	}

	public static class Physics2D
	{
		// Only a point test: the collider under origin (the game casts with a zero direction), the front-most
		// (lowest z) first, as Unity orders 2D point queries.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			var hit = Engine.live.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<Collider2D>()
				.Where(c => c.enabled && c.bounds.Contains(origin)).OrderBy(c => c.transform.position.z).FirstOrDefault();
			return new RaycastHit2D { collider = hit };
		}
	}
}

// Stand-in for Unity's 2D physics: circle or box colliders, raycasts against them, and trigger
// enters delivered by the frame loop (Engine.Step). There is no simulation of bodies.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>A circle of the given radius around the transform, or a box when size is set.</summary>
	public class Collider2D : Behaviour
	{
		public float radius = 0.5f;
		public Vector2 size;
		public bool isTrigger;

		Vector2 center { get { return transform.position; } }
		bool isBox { get { return size.x > 0f || size.y > 0f; } }

		internal bool Overlaps(Collider2D other)
		{
			if (!isBox && !other.isBox)
				return Vector3.Distance(center, other.center) <= radius + other.radius;
			if (isBox && other.isBox)
				return Math.Abs(center.x - other.center.x) * 2f <= size.x + other.size.x
					&& Math.Abs(center.y - other.center.y) * 2f <= size.y + other.size.y;
			Collider2D box = isBox ? this : other, circle = isBox ? other : this;
			Vector2 c = circle.center, b = box.center;
			Vector2 nearest = new Vector2(Mathf.Clamp(c.x, b.x - box.size.x / 2f, b.x + box.size.x / 2f),
				Mathf.Clamp(c.y, b.y - box.size.y / 2f, b.y + box.size.y / 2f));
			return Vector3.Distance(nearest, c) <= circle.radius;
		}

		// Distance along the ray at which it enters this collider (0 when it starts inside), or -1.
		internal float Cast(Vector2 origin, Vector2 dir)
		{
			Vector2 o = new Vector2(origin.x - center.x, origin.y - center.y);
			if (!isBox)
			{
				float b = o.x * dir.x + o.y * dir.y, c = o.x * o.x + o.y * o.y - radius * radius;
				if (c <= 0f)
					return 0f;
				float disc = b * b - c;
				return disc < 0f || b > 0f ? -1f : -b - (float)Math.Sqrt(disc);
			}
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] pos = { o.x, o.y }, d = { dir.x, dir.y }, half = { size.x / 2f, size.y / 2f };
			for (int i = 0; i < 2; i++)
			{
				if (Math.Abs(d[i]) < 1e-7f)
				{
					if (Math.Abs(pos[i]) > half[i])
						return -1f;
					continue;
				}
				float t1 = (-half[i] - pos[i]) / d[i], t2 = (half[i] - pos[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near > far || far < 0f ? -1f : Math.Max(near, 0f);
		}
	}

	public struct RaycastHit2D
	{
		public Vector2 point { get; set; }
		public Collider2D collider { get; internal set; }
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public class Physics2D
	{
		/// <summary>The nearest live collider on the layer mask that the segment meets.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
		{
			Vector3 dir = ((Vector3)direction).normalized;
			RaycastHit2D hit = new RaycastHit2D();
			float best = float.PositiveInfinity;
			foreach (Collider2D c in Engine.Colliders())
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0)
					continue;
				float t = c.Cast(origin, dir);
				if (t >= 0f && t <= distance && t < best)
				{
					best = t;
					hit.collider = c;
					hit.point = new Vector2(origin.x + dir.x * t, origin.y + dir.y * t);
				}
			}
			return hit;
		}
	}
}

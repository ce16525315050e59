// Stand-in for the Unity engine: colliders, rigidbodies and raycasts. No bodies move; a raycast hits the
// enabled colliders of active objects (a box collider's box, a mesh collider's triangles), nearest first.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

		/// <summary>Casts a ray against this collider alone, as Unity's Collider.Raycast.</summary>
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float distance;
			if (!Hit(ray, out distance) || distance > maxDistance) return false;
			hitInfo = new RaycastHit { collider = this, distance = distance, point = ray.GetPoint(distance) };
			return true;
		}

		// The world distance along the ray to this collider's shape.
		internal virtual bool Hit(Ray ray, out float distance) { distance = 0f; return false; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;

		internal override bool Hit(Ray ray, out float distance)
		{
			distance = 0f;
			Matrix4x4 toLocal = transform.worldToLocalMatrix;
			Vector3 o = toLocal.MultiplyPoint3x4(ray.origin), d = toLocal.MultiplyVector(ray.direction);
			Vector3 min = center - size * 0.5f, max = center + size * 0.5f;
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int axis = 0; axis < 3; axis++)
			{
				if (Mathf.Abs(d[axis]) < 1e-9f)
				{
					if (o[axis] < min[axis] || o[axis] > max[axis]) return false;
					continue;
				}
				float t1 = (min[axis] - o[axis]) / d[axis], t2 = (max[axis] - o[axis]) / d[axis];
				near = Mathf.Max(near, Mathf.Min(t1, t2));
				far = Mathf.Min(far, Mathf.Max(t1, t2));
			}
			if (near > far || far < 0f) return false;
			distance = (transform.localToWorldMatrix.MultiplyPoint3x4(o + d * Mathf.Max(near, 0f)) - ray.origin).magnitude;
			return true;
		}
	}

	public class MeshCollider : Collider
	{
		public Mesh sharedMesh { get; set; }
		public bool convex { get; set; }

		internal override bool Hit(Ray ray, out float distance)
		{
			distance = float.PositiveInfinity;
			if (sharedMesh == null) return false;
			Matrix4x4 toWorld = transform.localToWorldMatrix;
			Vector3[] v = sharedMesh.vertices;
			int[] tri = sharedMesh.triangles;
			for (int i = 0; i + 2 < tri.Length; i += 3)
			{
				float t;
				if (HitTriangle(ray, toWorld.MultiplyPoint3x4(v[tri[i]]), toWorld.MultiplyPoint3x4(v[tri[i + 1]]), toWorld.MultiplyPoint3x4(v[tri[i + 2]]), out t))
					distance = Mathf.Min(distance, t);
			}
			return distance < float.PositiveInfinity;
		}

		// Möller–Trumbore, both faces.
		static bool HitTriangle(Ray ray, Vector3 a, Vector3 b, Vector3 c, out float t)
		{
			t = 0f;
			Vector3 e1 = b - a, e2 = c - a, p = Vector3.Cross(ray.direction, e2);
			float det = Vector3.Dot(e1, p);
			if (Mathf.Abs(det) < 1e-9f) return false;
			Vector3 s = ray.origin - a;
			float u = Vector3.Dot(s, p) / det;
			if (u < 0f || u > 1f) return false;
			Vector3 q = Vector3.Cross(s, e1);
			float w = Vector3.Dot(ray.direction, q) / det;
			if (w < 0f || u + w > 1f) return false;
			t = Vector3.Dot(e2, q) / det;
			return t >= 0f;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 centerOfMass { get; set; }
	}

	public struct RaycastHit
	{
		// Set where no collider is hit but an object is (NGUI's UICamera stand-in: the widget under the touch).
		internal Transform transformValue;

		public Collider collider { get; set; }
		public Vector3 point { get; set; }
		public float distance { get; set; }
		public Transform transform { get { return collider != null ? collider.transform : transformValue; } }
	}

	public static class Physics
	{
		public const int IgnoreRaycastLayer = 2;
		public const int DefaultRaycastLayers = ~(1 << IgnoreRaycastLayer);

		/// <summary>The nearest enabled collider of an active object on the mask's layers that the ray meets.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			foreach (Collider c in Object.FindObjectsOfType<Collider>())
			{
				RaycastHit hit;
				if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0 || !c.Raycast(ray, out hit, maxDistance)) continue;
				if (!found || hit.distance < hitInfo.distance) { hitInfo = hit; found = true; }
			}
			return found;
		}
	}
}

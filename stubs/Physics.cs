// Stand-in for Unity's physics and camera (UnityEngine): rigidbodies, box colliders with triggers,
// collisions and raycasts, and a perspective camera's rays.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64 }

	public class Rigidbody : Component {
		public float mass = 1;
		public Vector3 velocity;
		public bool useGravity = true;
		public RigidbodyConstraints constraints;

		public Vector3 position { get { return transform.position; } set { transform.position = value; } }

		public void AddForce (Vector3 force) { velocity = velocity + force * (Time.fixedDeltaTime / mass); }
		public void AddForce (float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
	}

	// A box, axis aligned.
	public class Collider : Component {
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;

		/// <summary>
		/// These bounds ignore the transform's rotation and scale, unlike Unity's BoxCollider,
		/// which turns and scales with its transform.
		/// </summary>
		internal Vector3 min { get { return transform.position + center - size * 0.5f; } }
		internal Vector3 max { get { return transform.position + center + size * 0.5f; } }
	}

	public class Collision {
		public GameObject gameObject;
	}

	public struct RaycastHit {
		public Collider collider;

		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics {
		internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		static List<Collider> Colliders () { return Host.Live().SelectMany(g => g.comps.OfType<Collider>()).ToList(); }

		static bool Live (Component c) { return c && c.gameObject.activeInHierarchy; }

		/// <summary>
		/// Runs once per frame on Time.deltaTime rather than on fixed steps, moves only
		/// rigidbodies, and sends only OnTriggerEnter and OnCollisionEnter, never the Stay or Exit
		/// messages Unity also sends.
		/// </summary>
		internal static void Step () {
			float dt = Time.deltaTime;
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			List<Collider> all = Colliders();
			foreach (Rigidbody rb in Host.Live().Select(g => g.rigidbody).Where(r => r).ToList()) {
				if (!Live(rb)) continue;
				Vector3 v = rb.velocity;
				if (rb.useGravity) v.y -= 9.81f * dt;
				// Rotation is not simulated, so the FreezeRotation flags change nothing here.
				for (int i = 0; i < 3; i++)
					if (((int)rb.constraints & (2 << i)) != 0) v[i] = 0;
				rb.velocity = v;
				rb.position = rb.position + v * dt;
				Collider me = rb.GetComponent<Collider>();
				foreach (Collider other in all) {
					if (!Live(me) || !Live(other) || other.gameObject == rb.gameObject) continue;
					Vector3 lo = me.min, hi = me.max, otherLo = other.min, otherHi = other.max, lap = new Vector3();
					for (int i = 0; i < 3; i++) lap[i] = Math.Min(hi[i], otherHi[i]) - Math.Max(lo[i], otherLo[i]);
					if (lap.x <= 0 || lap.y <= 0 || lap.z <= 0) continue;
					bool first = !touching.Contains((me, other)) && !now.Contains((me, other));
					now.Add((me, other));
					now.Add((other, me));
					if (me.isTrigger || other.isTrigger) {
						if (!first) continue;
						Host.SendAll(rb.gameObject, "OnTriggerEnter", other);
						Host.SendAll(other.gameObject, "OnTriggerEnter", me);
						continue;
					}
					// Solid: pushed out along the axis of least overlap, that velocity zeroed.
					int a = lap.x < lap.y ? (lap.x < lap.z ? 0 : 2) : (lap.y < lap.z ? 1 : 2);
					Vector3 p = rb.position, u = rb.velocity;
					p[a] += lo[a] + hi[a] < otherLo[a] + otherHi[a] ? -lap[a] : lap[a];
					u[a] = 0;
					rb.position = p;
					rb.velocity = u;
					if (!first) continue;
					Host.SendAll(rb.gameObject, "OnCollisionEnter", new Collision { gameObject = other.gameObject });
					Host.SendAll(other.gameObject, "OnCollisionEnter", new Collision { gameObject = rb.gameObject });
				}
			}
			touching = now;
		}

		// The nearest collider, triggers too, that the ray enters from outside within maxDistance.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			foreach (Collider c in Colliders()) {
				Vector3 lo = c.min, hi = c.max;
				float near = float.NegativeInfinity, far = float.PositiveInfinity;
				for (int i = 0; i < 3; i++) {
					if (d[i] == 0) {
						if (origin[i] <= lo[i] || origin[i] >= hi[i]) near = float.PositiveInfinity;
						continue;
					}
					float a = (lo[i] - origin[i]) / d[i], b = (hi[i] - origin[i]) / d[i];
					near = Math.Max(near, Math.Min(a, b));
					far = Math.Min(far, Math.Max(a, b));
				}
				if (near > 0 && near <= far && near <= maxDistance) {
					maxDistance = near;
					hitInfo = new RaycastHit { collider = c };
				}
			}
			return hitInfo.collider != null;
		}

		public static bool Raycast (Ray ray, out RaycastHit hitInfo) { return Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity); }
	}

	// Perspective, looking along its rotation.
	public class Camera : Component {
		public float fieldOfView = 60;

		public static Camera main { get { return Host.Live().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c); } }

		public Ray ScreenPointToRay (Vector3 position) {
			return new Ray(transform.position, ViewportToWorldPoint(new Vector3(position.x / Screen.width, position.y / Screen.height, 1)) - transform.position);
		}

		public Vector3 ViewportToWorldPoint (Vector3 position) {
			float t = (float)Math.Tan(fieldOfView * Math.PI / 360), z = position.z;
			return transform.TransformPoint((2 * position.x - 1) * t * Screen.width / Screen.height * z, (2 * position.y - 1) * t * z, z);
		}
	}
}

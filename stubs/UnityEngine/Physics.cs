// A plain stand-in for the Unity engine, written for this project; not Unity's code.
// Physics: bodies, box colliders along the axes, trigger and collision messages, landing, walls, and touch rays.
using System.Collections.Generic;

namespace UnityEngine {
	public enum ForceMode { Acceleration, Impulse }

	public enum RigidbodyConstraints { None = 0, FreezePositionZ = 8 }

	public class Rigidbody : Component {
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool useGravity = true;
		public RigidbodyConstraints constraints;
		internal float fallen;

		// Mass 1: an impulse adds the force, an acceleration the force over one step.
		public void AddForce (Vector3 force, ForceMode mode) {
			velocity += mode == ForceMode.Impulse ? force : force * Time.deltaTime;
		}
	}

	public class Collider : Component {
		public bool enabled = true;
		public bool isTrigger;

		// Any collider but a box is a unit box.
		internal virtual Vector3 Center { get { return Vector3.zero; } }
		internal virtual Vector3 Size { get { return new Vector3(1f, 1f, 1f); } }
		internal Vector3 Min { get { return transform.position + Center - Size * 0.5f; } }
		internal Vector3 Max { get { return transform.position + Center + Size * 0.5f; } }
	}

	public class BoxCollider : Collider {
		public Vector3 center;
		public Vector3 size = new Vector3(1f, 1f, 1f);
		internal override Vector3 Center { get { return center; } }
		internal override Vector3 Size { get { return size; } }
	}

	public class MeshCollider : Collider { }

	public class Collision {
		public readonly Collider collider;
		public Transform transform { get { return collider.transform; } }
		public GameObject gameObject { get { return collider.gameObject; } }

		internal Collision (Collider collider) {
			this.collider = collider;
		}
	}

	public struct Ray {
		public Vector3 origin;
		public Vector3 direction;
	}

	public struct RaycastHit {
		public Collider collider;
		public Transform transform { get { return collider.transform; } }
	}

	// The camera looks along +z: a screen point is the world's x and y.
	public class Camera {
		public static readonly Camera main = new Camera();

		public Ray ScreenPointToRay (Vector3 position) {
			return new Ray { origin = new Vector3(position.x, position.y, 0f), direction = new Vector3(0f, 0f, 1f) };
		}
	}

	public static class Physics {
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
		internal static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

		// The nearest enabled collider whose box holds the ray's x and y.
		public static bool Raycast (Ray ray, out RaycastHit hit) {
			hit = new RaycastHit();
			foreach (Collider c in Colliders()) {
				Vector3 min = c.Min, max = c.Max;
				if (ray.origin.x >= min.x && ray.origin.x <= max.x && ray.origin.y >= min.y && ray.origin.y <= max.y
					&& (hit.collider == null || min.z < hit.collider.Min.z))
					hit.collider = c;
			}
			return hit.collider != null;
		}

		static List<Collider> Colliders () {
			return Engine.Components<Collider>().FindAll(c => c.enabled);
		}

		static bool Overlap (Collider a, Collider b) {
			Vector3 aMin = a.Min, aMax = a.Max, bMin = b.Min, bMax = b.Max;
			return aMin.x < bMax.x && bMin.x < aMax.x && aMin.y < bMax.y && bMin.y < aMax.y && aMin.z < bMax.z && bMin.z < aMax.z;
		}

		internal static void Step () {
			foreach (GameObject go in Engine.scene.ToArray()) {
				Rigidbody body = go.rigidbody;
				if (body == null) continue;
				if (body.useGravity) body.velocity += gravity * Time.deltaTime;
				if (body.constraints == RigidbodyConstraints.FreezePositionZ) body.velocity.z = 0f;
				go.transform.position += body.velocity * Time.deltaTime;
				body.fallen = -body.velocity.y * Time.deltaTime;
			}

			List<Collider> colliders = Colliders();
			HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
			List<(Collider, Collider)> entered = new List<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					if (a.gameObject == b.gameObject || (a.rigidbody == null && b.rigidbody == null) || !Overlap(a, b)) continue;
					touching.Add((a, b));
					if (!contacts.Contains((a, b))) entered.Add((a, b));
				}
			contacts = touching;
			foreach ((Collider a, Collider b) in entered) {
				if (a.isTrigger || b.isTrigger) {
					Engine.SendAll(a.gameObject, "OnTriggerEnter", b);
					Engine.SendAll(b.gameObject, "OnTriggerEnter", a);
				} else {
					Engine.SendAll(a.gameObject, "OnCollisionEnter", new Collision(b));
					Engine.SendAll(b.gameObject, "OnCollisionEnter", new Collision(a));
				}
			}

			// A falling body that comes down onto a solid collider with no body (its bottom was in the
			// collider's upper half) stands on its top: a wall's side does not lift it. A body in a
			// collider's side (less deep along x than along y) is pushed back out of it along x.
			foreach (Collider a in colliders) {
				Rigidbody body = a.rigidbody;
				if (body == null || a.isTrigger) continue;
				foreach (Collider b in colliders) {
					if (b.isTrigger || b.rigidbody != null || !Overlap(a, b)) continue;
					if (body.velocity.y < 0f && a.Min.y + body.fallen >= (b.Min.y + b.Max.y) * 0.5f) {
						a.transform.position += new Vector3(0f, b.Max.y - a.Min.y, 0f);
						body.velocity.y = 0f;
					} else if (System.Math.Min(a.Max.x, b.Max.x) - System.Math.Max(a.Min.x, b.Min.x) < System.Math.Min(a.Max.y, b.Max.y) - System.Math.Max(a.Min.y, b.Min.y)) {
						a.transform.position += new Vector3(a.Min.x + a.Max.x < b.Min.x + b.Max.x ? b.Min.x - a.Max.x : b.Max.x - a.Min.x, 0f, 0f);
					}
				}
			}
		}
	}
}

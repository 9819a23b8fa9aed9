/*
 * Engine stand-in: plain physics. Bodies move by their velocities (with gravity where used) on
 * each fixed step and forces change the velocities by force / mass; nothing collides on its own
 * (the driver sends the collision and trigger messages). Rays hit the boxes of enabled colliders.
 */
using System;
using System.Linq;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
		FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
		FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
	}

	public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public bool useGravity = true;
		public Vector3 velocity;
		/// <summary>Radians per second about each world axis.</summary>
		public Vector3 angularVelocity;
		public float mass = 1;
		public RigidbodyConstraints constraints;
		public RigidbodyInterpolation interpolation;

		public void AddForce(Vector3 force) { if (!isKinematic) velocity += force / mass * Time.fixedDeltaTime; }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
		public void AddTorque(Vector3 torque) { if (!isKinematic) angularVelocity += torque / mass * Time.fixedDeltaTime; }
		/// <summary>
		/// When the upwards modifier is positive, this stub only adds one unit of up to the push
		/// direction, unlike Unity, which instead lowers the apparent explosion point by that
		/// amount.
		/// </summary>
		public void AddExplosionForce(float force, Vector3 position, float radius, float upwardsModifier)
		{
			Vector3 d = transform.position - position;
			if (d.magnitude > radius) return;
			AddForce((d.normalized + Vector3.up * (upwardsModifier > 0 ? 1 : 0)).normalized * force * (1 - d.magnitude / radius));
		}

		internal void Step(float dt)
		{
			if (isKinematic) return;
			if (useGravity) velocity += Physics.gravity * dt;
			for (int i = 0; i < 3; i++)
			{
				if (((int)constraints & (2 << i)) != 0) velocity[i] = 0;
				if (((int)constraints & (16 << i)) != 0) angularVelocity[i] = 0;
			}
			transform.position += velocity * dt;
			float turn = angularVelocity.magnitude * dt * Mathf.Rad2Deg;
			if (turn > 0) transform.rotation = Quaternion.AngleAxis(turn, angularVelocity) * transform.rotation;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
					if (t.rigidbody) return t.rigidbody;
				return null;
			}
		}
		/// <summary>The collider's box in its own space: centre and size.</summary>
		internal virtual Vector3 boxCenter { get { return Vector3.zero; } }
		internal virtual Vector3 boxSize { get { return Vector3.one; } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		internal override Vector3 boxCenter { get { return center; } }
		internal override Vector3 boxSize { get { return size; } }
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		public float height = 2;
		internal override Vector3 boxCenter { get { return center; } }
		/// <summary>
		/// A ray hits a capsule here as its bounding box, unlike Unity, which tests the rounded
		/// shape.
		/// </summary>
		internal override Vector3 boxSize { get { return new Vector3(radius * 2, Math.Max(height, radius * 2), radius * 2); } }
	}

	public struct WheelHit
	{
		public Vector3 point;
		public Collider collider;
	}

	/// <summary>Not simulated: its fields are kept, and the ground is found by a ray down.</summary>
	public class WheelCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		public float suspensionDistance = 0.3f;
		public float rpm;
		public float steerAngle;

		public bool GetGroundHit(out WheelHit hit)
		{
			RaycastHit ray;
			bool found = Physics.Raycast(transform.TransformPoint(center), -transform.up, out ray, suspensionDistance + radius);
			hit = new WheelHit { point = ray.point, collider = ray.collider };
			return found;
		}
	}

	public class Joint : Component
	{
		public Rigidbody connectedBody;
	}

	/// <summary>
	/// Joints here only hold the connected body and constrain nothing, unlike Unity's joints.
	/// </summary>
	public class HingeJoint : Joint { }

	public class ConfigurableJoint : Joint { }

	/// <summary>What a collision message carries; the driver makes it from the other collider.</summary>
	public class Collision
	{
		public Collision(Collider other) { collider = other; }
		public Collider collider { get; private set; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		internal static void Step(float dt)
		{
			foreach (GameObject o in Engine.objects.ToList())
				if (o.activeInHierarchy && o.rigidbody) o.rigidbody.Step(dt);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance);
		}

		/// <summary>The nearest enabled collider's box that the ray enters within the distance.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity)
		{
			hitInfo = new RaycastHit { distance = float.PositiveInfinity };
			direction = direction.normalized;
			foreach (GameObject o in Engine.objects)
			{
				if (!o.activeInHierarchy) continue;
				foreach (Collider c in o.components.OfType<Collider>())
				{
					if (!c.enabled || c is WheelCollider || Flat(c.transform)) continue;
					Transform t = c.transform;
					Vector3 lo = t.InverseTransformPoint(origin) - c.boxCenter;
					Vector3 ld = t.InverseTransformPoint(origin + direction) - c.boxCenter - lo;
					Vector3 half = c.boxSize / 2;
					float near = float.NegativeInfinity, far = float.PositiveInfinity;
					for (int i = 0; i < 3 && near <= far; i++)
					{
						if (Math.Abs(ld[i]) < 1e-9f)
						{
							if (Math.Abs(lo[i]) > half[i]) near = float.PositiveInfinity;
							continue;
						}
						float a = (-half[i] - lo[i]) / ld[i], b = (half[i] - lo[i]) / ld[i];
						near = Math.Max(near, Math.Min(a, b));
						far = Math.Min(far, Math.Max(a, b));
					}
					if (near > far || near < 0 || near > maxDistance || near >= hitInfo.distance) continue;
					hitInfo = new RaycastHit { point = origin + direction * near, distance = near, collider = c };
				}
			}
			return hitInfo.collider != null;
		}

		static bool Flat(Transform t)
		{
			for (; t != null; t = t.parent)
				if (t.localScale.x == 0 || t.localScale.y == 0 || t.localScale.z == 0) return true;
			return false;
		}
	}
}

// Stand-in for the Unity 4 engine's components and assets: screen textures, text, sound, cameras, colliders and rigid bodies.
using System.Collections.Generic;

namespace UnityEngine {

	public class Texture : Object {
		public int width { get; internal set; }
		public int height { get; internal set; }
	}

	public class Texture2D : Texture {
		public Texture2D (int width, int height) { this.width = width; this.height = height; }
	}

	public class Font : Object {
	}

	public class AudioClip : Object {
	}

	public class TextAsset : Object {
		public string text { get; internal set; }
	}

	// Its transform's position is a viewport point (0 to 1 on each axis) and pixelInset is added in pixels.
	public class GUITexture : Behaviour {
		public Rect pixelInset;
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		public Rect GetScreenRect () {
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}

		public bool HitTest (Vector3 screenPosition) {
			return GetScreenRect().Contains(screenPosition);
		}
	}

	public class GUIText : Behaviour {
	}

	public class TextMesh : Component {
		public string text;
	}

	public class AudioSource : Behaviour {
		bool playing;
		float from;

		public AudioClip clip;
		public bool loop;

		public bool isPlaying { get { return playing && enabled && gameObject.activeInHierarchy && Time.time >= from; } }

		public void Play () { playing = true; from = Time.time; }
		public void PlayDelayed (float delay) { playing = true; from = Time.time + delay; }
		public void Stop () { playing = false; }
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	// A screen point becomes a ray from the camera's depth straight along +z, so a pickable object is a
	// box placed at its screen pixels in front of the camera.
	public class Camera : Behaviour {
		public static Camera main {
			get {
				GameObject g = Host.objects.Find(o => o.activeInHierarchy && o.tag == "MainCamera" && o.GetComponent<Camera>());
				return g == null ? null : g.GetComponent<Camera>();
			}
		}

		public Ray ScreenPointToRay (Vector3 position) {
			return new Ray(new Vector3(position.x, position.y, transform.position.z), Vector3.forward);
		}
	}

	// Every collider is an axis-aligned box around its transform.
	public class Collider : Component {
		public Vector3 center;
		public Vector3 size;
		public bool isTrigger;

		internal Vector3 min { get { return transform.TransformPoint(center) - size / 2; } }
		internal Vector3 max { get { return transform.TransformPoint(center) + size / 2; } }
	}

	public class WheelCollider : Collider {
		public float radius;
		public float suspensionDistance;
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;
		public float rpm;

		public bool isGrounded {
			get {
				RaycastHit hit;
				return Physics.Raycast(transform.TransformPoint(center), -transform.up, out hit, suspensionDistance + radius);
			}
		}

		public bool GetGroundHit (out WheelHit hit) {
			hit = new WheelHit();
			return isGrounded;
		}
	}

	public struct WheelHit {
	}

	public class Collision {
		public GameObject gameObject { get; internal set; }
	}

	// Forces are only summed, so a reader can see what was asked; nothing integrates them.
	public class Rigidbody : Component {
		public Vector3 centerOfMass;
		public Vector3 totalForce { get; private set; }
		public Vector3 totalRelativeTorque { get; private set; }

		public void AddForce (Vector3 force) { totalForce = totalForce + force; }
		public void AddRelativeTorque (Vector3 torque) { totalRelativeTorque = totalRelativeTorque + torque; }
	}

	public static class Physics {
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		public static bool Raycast (Ray ray, out RaycastHit hitInfo) {
			return Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity);
		}

		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float distance) {
			return Raycast(ray.origin, ray.direction, out hitInfo, distance);
		}

		// The nearest box along the ray; a box that holds the ray's origin is passed over.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) {
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			foreach (Collider c in Boxes()) {
				Vector3 min = c.min, max = c.max;
				float near = 0, far = distance;
				bool inside = true;
				for (int axis = 0; axis < 3 && near <= far; axis++) {
					inside &= origin[axis] > min[axis] && origin[axis] < max[axis];
					if (d[axis] == 0) {
						if (origin[axis] < min[axis] || origin[axis] > max[axis]) {
							far = -1;
						}
						continue;
					}
					float a = (min[axis] - origin[axis]) / d[axis], b = (max[axis] - origin[axis]) / d[axis];
					near = System.Math.Max(near, System.Math.Min(a, b));
					far = System.Math.Min(far, System.Math.Max(a, b));
				}
				if (near <= far && !inside) {
					hitInfo = new RaycastHit { collider = c, point = origin + d * near, distance = near };
					distance = near;
				}
			}
			return hitInfo.collider != null;
		}

		// The boxes of active objects; wheel colliders take part neither in rays nor in contacts.
		internal static List<Collider> Boxes () {
			List<Collider> boxes = new List<Collider>();
			foreach (GameObject g in Host.objects) {
				if (g.activeInHierarchy) {
					boxes.AddRange(g.components.FindAll(c => c is Collider && !(c is WheelCollider)).ConvertAll(c => (Collider)c));
				}
			}
			return boxes;
		}
	}
}

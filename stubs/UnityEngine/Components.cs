// Stand-in for Unity's built-in components and assets used by the scripts: colliders, Rigidbody,
// Camera with Physics.Raycast, Animator, audio, particles, Renderer/Material and TextMesh.
// Plain values with Unity's meaning; no rendering, no sound, no collision detection.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		internal bool Hit(Ray ray, out float dist)
		{
			Vector3 s = Vector3.Scale(size, transform.lossyScale);
			Vector3 c = transform.position + Vector3.Scale(center, transform.lossyScale);
			float near = 0, far = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { c.x - Math.Abs(s.x) / 2, c.y - Math.Abs(s.y) / 2, c.z - Math.Abs(s.z) / 2 };
			float[] hi = { c.x + Math.Abs(s.x) / 2, c.y + Math.Abs(s.y) / 2, c.z + Math.Abs(s.z) / 2 };
			dist = 0;
			for (int i = 0; i < 3; i++) {
				if (Math.Abs(d[i]) < 1e-8f) {
					if (o[i] < lo[i] || o[i] > hi[i]) return false;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
				if (near > far) return false;
			}
			dist = near;
			return true;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>
		/// Only enabled BoxColliders on active objects can be hit, and no other collider kind. The
		/// nearest hit within maxDistance wins.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float best = maxDistance;
			bool any = false;
			foreach (GameObject go in Engine.SceneObjects()) {
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components) {
					BoxCollider b = c as BoxCollider;
					float d;
					if (b != null && b.enabled && b.Hit(ray, out d) && d <= best) {
						best = d; any = true;
						hitInfo = new RaycastHit { collider = b };
					}
				}
			}
			return any;
		}
	}

	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public void AddForce(float x, float y, float z, ForceMode mode) { AddForce(new Vector3(x, y, z), mode); }
		/// <summary>
		/// Force and Acceleration leave velocity unchanged here, while Unity applies them over
		/// physics steps. Impulse adds the force to velocity as if the mass were 1, where Unity
		/// divides it by the mass.
		/// </summary>
		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (mode == ForceMode.VelocityChange) velocity = velocity + force;
			else if (mode == ForceMode.Impulse) velocity = velocity + force;
		}
		public void AddTorque(Vector3 torque) { angularVelocity = angularVelocity + torque; }
	}

	public static class Screen
	{
		/// <summary>
		/// The stub always reports 1280 by 720, whereas Unity reports the actual screen size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		float Tan { get { return (float)Math.Tan(fieldOfView * Math.PI / 360.0); } }

		/// <summary>A pinhole camera at the transform: the screen centre looks straight ahead.</summary>
		public Ray ScreenPointToRay(Vector3 pos)
		{
			float h = Screen.height / 2f;
			Vector3 dir = new Vector3((pos.x - Screen.width / 2f) / h * Tan, (pos.y - h) / h * Tan, 1);
			return new Ray(transform.position, transform.rotation * dir);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 v = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			float h = Screen.height / 2f;
			return new Vector3(v.x / v.z / Tan * h + Screen.width / 2f, v.y / v.z / Tan * h + h, v.z);
		}
	}

	public struct AnimatorStateInfo
	{
		public int nameHash;
	}

	public class Animator : Behaviour
	{
		public float speed = 1;
		public string state = "";
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void Play(string stateName) { state = stateName; }
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo { nameHash = StringToHash("Base Layer." + state) };
		}
		public static int StringToHash(string name)
		{
			uint h = 2166136261;
			foreach (char ch in name) { h ^= ch; h *= 16777619; }
			return (int)h;
		}
	}

	public class AudioClip : Object
	{
		public float length;
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		float until = -1;
		public bool isPlaying { get { return Time.time < until; } }
		public void PlayOneShot(AudioClip c)
		{
			if (c != null) until = Math.Max(until, Time.time + c.length);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class ParticleSystem : Component
	{
		public float duration = 5;
		float startedAt;
		internal override void Born() { startedAt = Time.time; }
		public bool isPlaying { get { return Time.time < startedAt + duration; } }
	}

	public class Material : Object
	{
		public Material(string name) { this.name = name; }
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class MeshRenderer : Renderer { }

	public class TextMesh : Component
	{
		public string text;
	}
}

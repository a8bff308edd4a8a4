// Stand-in for Unity 4 (UnityEngine): rendering, audio, physics and animation components. They keep state
// only: nothing is drawn or heard, and no physics is simulated (Physics.Raycast picks boxes under a ray).
using System;
using System.Collections.Generic;
using UnityStandIn;

namespace UnityEngine
{
	public class Shader : Object
	{
		/// <summary>
		/// Only the name SimpleAlpha finds a shader in this stub, and every other name gives null,
		/// whereas Unity returns any shader the project includes by that name.
		/// </summary>
		public static Shader Find(string name) { return name == "SimpleAlpha" ? new Shader { name = name } : null; }
	}

	public class Texture : Object
	{
		internal int w, h;
		public int width { get { return w; } }
		public int height { get { return h; } }
	}
	public class Texture2D : Texture { }

	public class TextAsset : Object
	{
		internal string content = "";
		public string text { get { return content; } }
	}

	public class AudioClip : Object
	{
		internal float seconds;
		public float length { get { return seconds; } }
	}

	public class Material : Object
	{
		public Shader shader;
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset = Vector2.zero;
		public Vector2 mainTextureScale = new Vector2(1, 1);
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source)
		{
			shader = source.shader; color = source.color; mainTexture = source.mainTexture;
			mainTextureOffset = source.mainTextureOffset; mainTextureScale = source.mainTextureScale; name = source.name;
		}
		internal Material() { }
	}

	public class Font : Object
	{
		public Material material;
	}

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public Vector2[] uv = new Vector2[0];
		public int[] triangles = new int[0];
		public Vector3 boundsMin, boundsMax;
		public void Clear() { vertices = new Vector3[0]; uv = new Vector2[0]; triangles = new int[0]; }
		public void RecalculateBounds()
		{
			boundsMin = boundsMax = vertices.Length > 0 ? vertices[0] : Vector3.zero;
			foreach (Vector3 v in vertices)
			{
				boundsMin = new Vector3(Math.Min(boundsMin.x, v.x), Math.Min(boundsMin.y, v.y), Math.Min(boundsMin.z, v.z));
				boundsMax = new Vector3(Math.Max(boundsMax.x, v.x), Math.Max(boundsMax.y, v.y), Math.Max(boundsMax.z, v.z));
			}
		}
		internal Mesh Copy() { return new Mesh { name = name, vertices = (Vector3[])vertices.Clone(), uv = (Vector2[])uv.Clone(), triangles = (int[])triangles.Clone() }; }
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
		[NonSerialized] bool own;
		// As in Unity, the first read gives this filter its own copy of the shared mesh.
		public Mesh mesh
		{
			get
			{
				if (!own) { sharedMesh = sharedMesh == null ? new Mesh() : sharedMesh.Copy(); own = true; }
				return sharedMesh;
			}
			set { sharedMesh = value; own = true; }
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public bool castShadows = true;
		public bool receiveShadows = true;
		Material shared;
		[NonSerialized] bool own;
		public Material sharedMaterial { get { return shared; } set { shared = value; own = false; } }
		// As in Unity, the first read gives this renderer its own copy of the shared material.
		public Material material
		{
			get
			{
				if (!own && shared != null) { shared = new Material(shared); shared.name += " (Instance)"; own = true; }
				return shared;
			}
			set { shared = value; own = true; }
		}
	}
	public class MeshRenderer : Renderer { }
	public class LineRenderer : Renderer
	{
		public Vector3[] positions = new Vector3[2];
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
	}

	public class TextMesh : Component
	{
		public string text = "";
		public float characterSize = 1;
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool mute, loop, ignoreListenerVolume;
		public bool playOnAwake = true;
		public float time;
		[NonSerialized] bool playing;
		[NonSerialized] public List<AudioClip> oneShots = new List<AudioClip>();

		// A clip plays for its length (a blank placeholder clip has none), a looping one until stopped.
		public bool isPlaying { get { return playing && clip != null && (loop || time < clip.length); } }
		public void Play() { if (!playing) time = 0; playing = true; }
		public void Stop() { playing = false; time = 0; }
		public void Pause() { playing = false; }
		public void PlayOneShot(AudioClip clip) { oneShots.Add(clip); }
		internal void Advance(float dt) { if (isPlaying) { time += dt; if (loop && clip.length > 0) time %= clip.length; } }
		internal override void OnActivated() { if (playOnAwake && clip != null && enabled) Play(); }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}
	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;
	}

	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Rigidbody : Component
	{
		public Vector3 velocity, force;
		public float mass = 1, drag;
		public bool useGravity = true, isKinematic;
		// Nothing is simulated: an impulse changes the velocity, a force is kept.
		public void AddForce(Vector3 f, ForceMode mode)
		{
			// Force and Acceleration both go into one running sum that is never cleared, whereas
			// Unity applies them for one physics step and scales only Force by mass.
			if (mode == ForceMode.Impulse) velocity += f / mass;
			else if (mode == ForceMode.VelocityChange) velocity += f;
			else force += f;
		}
		public void AddForce(Vector3 f) { AddForce(f, ForceMode.Force); }
		public void AddForce(float x, float y, float z, ForceMode mode) { AddForce(new Vector3(x, y, z), mode); }
	}

	public class ConstantForce : Behaviour
	{
		public Vector3 force, relativeForce;
	}

	public enum ConfigurableJointMotion { Locked, Limited, Free }
	public enum JointProjectionMode { None, PositionAndRotation, PositionOnly }

	public struct SoftJointLimit
	{
		public float limit, spring, damper, bounciness;
	}

	public class Joint : Component
	{
		public Rigidbody connectedBody;
		public Vector3 axis = Vector3.right;
	}

	public class ConfigurableJoint : Joint
	{
		public ConfigurableJointMotion xMotion = ConfigurableJointMotion.Free, yMotion = ConfigurableJointMotion.Free, zMotion = ConfigurableJointMotion.Free;
		public ConfigurableJointMotion angularXMotion = ConfigurableJointMotion.Free, angularYMotion = ConfigurableJointMotion.Free, angularZMotion = ConfigurableJointMotion.Free;
		public SoftJointLimit angularZLimit;
		public JointProjectionMode projectionMode;
		public float projectionDistance = 0.1f, projectionAngle = 5;
	}

	public class AnimationEvent
	{
		public float time;
		public string functionName = "";
	}

	public class AnimationClip : Object
	{
		public float length;
		internal readonly List<AnimationEvent> events = new List<AnimationEvent>();
		public void AddEvent(AnimationEvent e) { events.Add(e); }
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1, time;
		internal AnimationClip clip;
	}

	// Clips hold no curves here; a playing clip runs its time and sends its events to the object's scripts.
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		[NonSerialized] AnimationState playing;
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				// An unknown name creates and keeps a new, clip-less state in this stub, unlike
				// Unity, where the indexer returns null for a name that has no state.
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { name = name };
				return s;
			}
		}
		public bool isPlaying { get { return playing != null; } }
		public void AddClip(AnimationClip c, string newName) { c.name = newName; this[newName].clip = c; }
		public bool Play() { return clip != null && Play(clip.name); }
		public bool Play(string name)
		{
			AnimationState s = this[name];
			if (s.clip == null && clip != null && clip.name == name) s.clip = clip;
			if (s.clip == null) return false;
			s.time = 0;
			playing = s;
			Fire(-1, 0);
			return true;
		}
		public void Stop() { playing = null; }
		internal void Advance(float dt)
		{
			if (playing == null) return;
			float from = playing.time;
			playing.time += dt * playing.speed;
			Fire(from, playing.time);
			if (playing != null && playing.time >= playing.clip.length) playing = null;
		}
		void Fire(float from, float to)
		{
			AnimationState s = playing;
			foreach (AnimationEvent e in s.clip.events.ToArray())
				if (e.time > from && e.time <= to && playing == s)
					foreach (Component c in gameObject.components.ToArray()) Scene.Send(c, e.functionName);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, float.PositiveInfinity); }
		// The nearest enabled box collider of an active object that the ray enters (boxes axis-aligned, as the game's are).
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			float best = distance;
			foreach (Component c in Scene.components.ToArray())
			{
				BoxCollider box = c as BoxCollider;
				if (box == null || box.destroyed || !box.enabled || !box.gameObject.activeInHierarchy) continue;
				Vector3 centre = box.transform.TransformPoint(box.center);
				Vector3 half = Vector3.Scale(box.size, box.transform.lossyScale) * 0.5f;
				// Because near starts at 0, a ray whose origin lies inside a box hits it at
				// distance 0, unlike Unity, which does not report colliders that contain the ray's
				// origin.
				float near = 0, far = float.PositiveInfinity;
				if (!Slab(ray.origin.x, ray.direction.x, centre.x, Math.Abs(half.x), ref near, ref far)) continue;
				if (!Slab(ray.origin.y, ray.direction.y, centre.y, Math.Abs(half.y), ref near, ref far)) continue;
				if (!Slab(ray.origin.z, ray.direction.z, centre.z, Math.Abs(half.z), ref near, ref far)) continue;
				if (near <= best)
				{
					best = near;
					hit.collider = box;
					hit.distance = near;
					hit.point = ray.origin + ray.direction * near;
				}
			}
			return hit.collider != null;
		}
		static bool Slab(float o, float d, float c, float h, ref float near, ref float far)
		{
			if (Math.Abs(d) < 1e-6f) return o >= c - h - 1e-4f && o <= c + h + 1e-4f;
			float t1 = (c - h - o) / d, t2 = (c + h - o) / d;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far + 1e-4f;
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public float nearClipPlane = 0.3f;
		public int pixelWidth { get { return Host.screenWidth; } }
		public int pixelHeight { get { return Host.screenHeight; } }

		// The first enabled camera of an active object tagged MainCamera.
		public static Camera main
		{
			get
			{
				foreach (Component c in Scene.components)
					if (c is Camera && Scene.Live(c) && c.CompareTag("MainCamera")) return (Camera)c;
				return null;
			}
		}

		/// <summary>
		/// Every camera is treated as orthographic here, so screen points map linearly around the
		/// camera's position, whereas Unity projects through the frustum for a perspective camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float scale = 2 * orthographicSize / pixelHeight;
			Vector3 local = new Vector3((p.x - pixelWidth / 2f) * scale, (p.y - pixelHeight / 2f) * scale, p.z);
			return transform.position + transform.rotation * local;
		}
		public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane)), transform.forward); }
	}
}

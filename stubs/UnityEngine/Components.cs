// Stand-in for the Unity engine: cameras, renderers, lights, audio, animation and physics hold their values; nothing is drawn, played or simulated.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float depth;
		public Color backgroundColor = Color.black;
		public Rect rect = new Rect(0, 0, 1, 1);

		public int pixelWidth { get { return (int)(Screen.width * rect.width); } }
		public int pixelHeight { get { return (int)(Screen.height * rect.height); } }

		// A plain perspective projection of the camera's view.
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			float h = Mathf.Abs(l.z) * (float)System.Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad), aspect = (float)pixelWidth / pixelHeight;
			if (h == 0f) return new Vector3(0.5f, 0.5f, l.z);
			return new Vector3(0.5f + l.x / (h * aspect) * 0.5f, 0.5f + l.y / h * 0.5f, l.z);
		}
		public Vector3 ViewportToScreenPoint(Vector3 p) { return new Vector3(p.x * pixelWidth, p.y * pixelHeight, p.z); }
		public Vector3 WorldToScreenPoint(Vector3 p) { return ViewportToScreenPoint(WorldToViewportPoint(p)); }
		public Ray ScreenPointToRay(Vector3 p)
		{
			float t = (float)System.Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad), aspect = (float)pixelWidth / pixelHeight;
			Vector3 d = new Vector3((p.x / pixelWidth * 2f - 1f) * t * aspect, (p.y / pixelHeight * 2f - 1f) * t, 1f);
			// The ray starts at the camera's position, where Unity starts it on the near clip
			// plane.
			return new Ray(transform.position, transform.rotation * d);
		}
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public enum RenderTextureFormat { ARGB32 = 0, RGB565 = 4 }
	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format) { }
	}
	public class Mesh : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		internal Material() { }
		public Material(Material source) { color = source.color; mainTexture = source.mainTexture; }
	}

	public class Renderer : Component
	{
		Material mat;
		public Material[] materials = new Material[0];
		public Material material { get { return mat ?? (mat = new Material()); } set { mat = value; } }
	}
	public class SkinnedMeshRenderer : Renderer
	{
		public Transform[] bones = new Transform[0];
		public Mesh sharedMesh;
	}

	public class Light : Behaviour
	{
		public Color color = Color.white;
		public float intensity = 1f, range = 10f;
	}

	public class AudioClip : Object { }
	public class AudioSource : Behaviour
	{
		public bool mute, loop;
		/// <summary>
		/// Play, Stop and PlayOneShot are empty, so no sound plays, unlike Unity.
		/// </summary>
		public void Play() { }
		public void Stop() { }
		public void PlayOneShot(AudioClip clip) { }
	}

	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
	public enum AnimationCullingType { AlwaysAnimate, BasedOnRenderers }

	public class AnimationClip : Object
	{
		public float length;
		public WrapMode wrapMode;
	}

	public class AnimationState
	{
		public AnimationClip clip;
		public WrapMode wrapMode;
		internal string name;
	}

	// Holds its clips by name; Play answers whether there is such a clip.
	public class Animation : Behaviour
	{
		readonly List<AnimationState> states = new List<AnimationState>();
		public AnimationClip clip;
		public bool playAutomatically = true;
		public WrapMode wrapMode;
		public AnimationCullingType cullingType;

		public AnimationState this[string name] { get { return states.Find(s => s.name == name); } }

		public void AddClip(AnimationClip clip, string newName)
		{
			if (clip == null) return;
			states.RemoveAll(s => s.name == newName);
			states.Add(new AnimationState { clip = clip, name = newName, wrapMode = clip.wrapMode });
		}
		public AnimationClip GetClip(string name) { AnimationState s = this[name]; return s != null ? s.clip : null; }

		/// <summary>
		/// Play only reports whether the clip is there, and CrossFade and Stop are empty, so
		/// nothing ever animates, unlike Unity.
		/// </summary>
		public bool Play() { return clip != null; }
		public bool Play(string animation) { return this[animation] != null; }
		public void CrossFade(string animation) { }
		public void CrossFade(string animation, float fadeLength) { }
		public void Stop() { }
		public void Stop(string name) { }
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

	public class Rigidbody : Component
	{
		/// <summary>
		/// The force is ignored here; in Unity it moves the body in the physics step.
		/// </summary>
		public void AddForce(Vector3 force) { }
	}

	public class Collision
	{
		public Transform transform;
	}

	// A box collider is its center and size, scaled with its object and not turned: a ray hits the nearest active box
	// it crosses.
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			foreach (GameObject go in EngineLoop.objects)
			{
				BoxCollider box = go.GetComponent<BoxCollider>();
				if (box == null || !box.enabled || !go.activeInHierarchy) continue;
				Vector3 c = go.transform.TransformPoint(box.center), h = Vector3.Scale(go.transform.lossyScale, box.size) * 0.5f;
				float[] o = { ray.origin.x - c.x, ray.origin.y - c.y, ray.origin.z - c.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
				float[] e = { Mathf.Abs(h.x), Mathf.Abs(h.y), Mathf.Abs(h.z) };
				float near = 0f, far = distance;
				for (int i = 0; i < 3; i++)
					if (d[i] == 0f) { if (Mathf.Abs(o[i]) > e[i]) far = -1f; }
					else
					{
						float t1 = (-e[i] - o[i]) / d[i], t2 = (e[i] - o[i]) / d[i];
						near = Mathf.Max(near, Mathf.Min(t1, t2));
						far = Mathf.Min(far, Mathf.Max(t1, t2));
					}
				// A ray that starts inside a box hits it at distance 0, whereas Unity does not
				// detect a collider that contains the ray's origin.
				if (near <= far) { distance = near; hitInfo.collider = box; }
			}
			return hitInfo.collider != null;
		}
	}
}

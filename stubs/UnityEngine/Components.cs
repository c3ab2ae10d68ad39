// Plain stand-in of the Unity engine's built-in components and assets: legacy GUI, renderers, audio, camera and physics.
using System.Linq;

namespace UnityEngine
{
	public class GUIElement : Behaviour
	{
		public Rect GetScreenRect() { return GetScreenRect(null); }
		/// <summary>
		/// Elements without an override, such as GUIText, get an empty rectangle here, unlike
		/// Unity, which gives each element's real screen area.
		/// </summary>
		public virtual Rect GetScreenRect(Camera camera) { return new Rect(); }
		public bool HitTest(Vector3 screenPosition) { return GetScreenRect().Contains(screenPosition); }
	}

	/// <summary>
	/// A legacy GUI texture: x = position.x × Screen.width + pixelInset.x, width = localScale.x × Screen.width +
	/// pixelInset.width, y and height likewise with Screen.height.
	/// </summary>
	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
		public override Rect GetScreenRect(Camera camera)
		{
			Vector3 p = transform.position, s = transform.localScale;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y,
				s.x * Screen.width + pixelInset.width, s.y * Screen.height + pixelInset.height);
		}
	}

	public class GUIText : GUIElement
	{
		public string text = "";
		public int fontSize;
		public Color color = Color.white;
	}

	public class GUILayer : Behaviour { }

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		/// <summary>
		/// Rect and pivot are ignored, so the sprite is the whole texture, unlike Unity, which cuts
		/// it from that rectangle.
		/// </summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, name = texture.name }; }
	}

	public class TextAsset : Object
	{
		public string text { get; private set; }
		public TextAsset(string text) { this.text = text; }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Material(string name) { this.name = name; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material("Default");
	}

	public class MeshRenderer : Renderer { }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
		public int sortingOrder;
	}

	public class AudioClip : Object
	{
		public float length { get; private set; }
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	/// <summary>Plays nothing; isPlaying is true from Play until the delay and the clip's length have run.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		float endsAt = -1;
		public bool isPlaying { get { return Time.unscaledTime < endsAt; } }
		public void Play() { PlayDelayed(0); }
		public void PlayDelayed(float delay) { endsAt = clip == null ? -1 : Time.unscaledTime + delay + clip.length; }
		public void Stop() { endsAt = -1; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	/// <summary>A perspective camera at its transform, looking along its forward axis.</summary>
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public static Camera main
		{
			get
			{
				// A tagged object with a disabled Camera still counts here, unlike Unity, which
				// returns only an enabled camera.
				GameObject go = Engine.objects.FirstOrDefault(g => g.tag == "MainCamera" && g.activeInHierarchy && g.GetComponent<Camera>() != null);
				return go == null ? null : go.GetComponent<Camera>();
			}
		}
		float Tan { get { return (float)System.Math.Tan(fieldOfView * System.Math.PI / 360); } }
		float Aspect { get { return (float)Screen.width / Screen.height; } }
		public Ray ScreenPointToRay(Vector3 p)
		{
			Vector3 d = new Vector3((2 * p.x / Screen.width - 1) * Tan * Aspect, (2 * p.y / Screen.height - 1) * Tan, 1);
			return new Ray(transform.position, transform.rotation * d);
		}
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			return new Vector3((c.x / c.z / (Tan * Aspect) + 1) / 2 * Screen.width, (c.y / c.z / Tan + 1) / 2 * Screen.height, c.z);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	/// <summary>A box around center, size × the transform's scale, unrotated.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		internal bool Hit(Ray ray, out float distance)
		{
			Vector3 s = transform.localScale, c = transform.position + center;
			Vector3 h = new Vector3(size.x * s.x, size.y * s.y, size.z * s.z) / 2;
			float near = 0, far = float.MaxValue;
			distance = 0;
			float[] o = { ray.origin.x - c.x, ray.origin.y - c.y, ray.origin.z - c.z };
			float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] e = { System.Math.Abs(h.x), System.Math.Abs(h.y), System.Math.Abs(h.z) };
			for (int i = 0; i < 3; i++)
			{
				if (System.Math.Abs(d[i]) < 1e-9f)
				{
					if (System.Math.Abs(o[i]) > e[i]) return false;
					continue;
				}
				float t1 = (-e[i] - o[i]) / d[i], t2 = (e[i] - o[i]) / d[i];
				near = System.Math.Max(near, System.Math.Min(t1, t2));
				far = System.Math.Min(far, System.Math.Max(t1, t2));
			}
			// A ray starting inside the box hits at distance 0 here, unlike Unity, which misses a
			// collider holding the ray's origin.
			distance = near;
			return near <= far;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Vector3 point;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		/// <summary>Hits the nearest enabled BoxCollider of an active object within the distance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit { distance = float.MaxValue };
			// Only BoxColliders are tested, so other collider shapes are never hit here, unlike
			// Unity.
			foreach (BoxCollider b in Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<BoxCollider>()))
			{
				float d;
				if (b.enabled && b.Hit(ray, out d) && d <= maxDistance && d < hit.distance) hit = new RaycastHit { collider = b, distance = d, point = ray.GetPoint(d) };
			}
			return hit.collider != null;
		}
	}

	public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }

	/// <summary>Moves its object by its velocity each frame, with gravity; no collisions.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public float mass = 1;
		public bool useGravity = true, isKinematic;
		public RigidbodyInterpolation interpolation;
		internal void Step(float dt)
		{
			if (isKinematic) return;
			if (useGravity) velocity = velocity + new Vector3(0, -9.81f, 0) * dt;
			transform.position = transform.position + velocity * dt;
		}
		/// <summary>
		/// upwardsModifier is ignored and force/mass goes straight into velocity, unlike Unity's
		/// default ForceMode.Force, which applies it over one physics step.
		/// </summary>
		public void AddExplosionForce(float force, Vector3 position, float radius, float upwardsModifier)
		{
			Vector3 away = transform.position - position;
			if (away.magnitude > radius) return;
			velocity = velocity + away.normalized * (force * (1 - away.magnitude / radius) / mass);
		}
	}

	public class Collision
	{
		public Collider collider { get; private set; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		/// <summary>For the host: what the physics engine sends when this collider touches.</summary>
		public Collision(Collider other) { collider = other; }
	}

	/// <summary>Plays no animation; remembers the state it was asked to play.</summary>
	public class Animator : Behaviour
	{
		public string state;
		public void Play(string stateName)
		{
			state = stateName;
			Debug.Log("Animator " + name + " plays " + stateName);
		}
	}
}

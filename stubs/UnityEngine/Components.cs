// Stand-in for the Unity engine's assets and built-in components (Texture2D, Sprite, Material,
// AudioClip, Renderer, AudioSource, AudioListener, Camera, Physics and colliders, Rigidbody,
// ConfigurableJoint, ParticleSystem, GUIText): they hold what the scripts set; sound prints its
// name, physics is a raycast against collider bounds, contacts come from Host.
namespace UnityEngine
{
	public class Texture2D : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class Material : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class AudioListener : Behaviour
	{
		public static bool pause;
	}

	// Playing prints "audio: NAME" while the source is enabled and AudioListener.pause is false.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play()
		{
			PlayOneShot(clip);
		}

		public void PlayOneShot(AudioClip sound)
		{
			if (enabled && !AudioListener.pause && sound != null)
				Debug.Log("audio: " + sound.name);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	// Orthographic, looking along +z.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		// The active camera tagged "MainCamera".
		public static Camera main
		{
			get
			{
				foreach (GameObject g in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					if (g.GetComponent<Camera>() != null)
						return g.GetComponent<Camera>();
				}
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			float unitsPerPixel = orthographicSize * 2 / Screen.height;
			Vector3 offset = new Vector3((position.x - Screen.width / 2f) * unitsPerPixel, (position.y - Screen.height / 2f) * unitsPerPixel, 0);
			return new Ray(transform.position + offset, Vector3.forward);
		}
	}

	public static class Physics
	{
		// The nearest enabled collider of an active object whose bounds the ray enters.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (GameObject g in Host.objects)
			{
				if (!g.activeInHierarchy)
					continue;
				foreach (Collider c in g.GetComponents<Collider>())
				{
					float distance;
					if (c.enabled && Enters(ray, c.bounds, out distance) && distance < nearest)
					{
						nearest = distance;
						hitInfo.collider = c;
					}
				}
			}
			return hitInfo.collider != null;
		}

		static bool Enters(Ray ray, Bounds b, out float distance)
		{
			float near = 0, far = float.MaxValue;
			float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] min = { b.min.x, b.min.y, b.min.z };
			float[] max = { b.max.x, b.max.y, b.max.z };
			for (int i = 0; i < 3; i++)
			{
				if (direction[i] == 0)
				{
					if (origin[i] < min[i] || origin[i] > max[i])
						near = float.MaxValue;
					continue;
				}
				float t1 = (min[i] - origin[i]) / direction[i], t2 = (max[i] - origin[i]) / direction[i];
				near = System.Math.Max(near, System.Math.Min(t1, t2));
				far = System.Math.Min(far, System.Math.Max(t1, t2));
			}
			distance = near;
			return near <= far;
		}
	}

	public class Collider : Behaviour
	{
		public bool isTrigger;

		public virtual Bounds bounds
		{
			get { return new Bounds(transform.position, Vector3.zero); }
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		public override Bounds bounds
		{
			get { return new Bounds(transform.position + center, size); }
		}
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;

		public override Bounds bounds
		{
			get { return new Bounds(transform.position, new Vector3(radius * 2, radius * 2, radius * 2)); }
		}
	}

	public class Rigidbody : Component
	{
	}

	public class ConfigurableJoint : Component
	{
		public Rigidbody connectedBody;
		public bool autoConfigureConnectedAnchor = true;
		public Vector3 connectedAnchor;
	}

	// Contacts are not simulated; Host sends OnCollisionEnter with one of these.
	public class Collision
	{
	}

	// Counts what it emits; nothing is drawn.
	public class ParticleSystem : Component
	{
		public int particleCount { get; private set; }

		public void Emit(Vector3 position, Vector3 velocity, float size, float lifetime, Color color)
		{
			particleCount++;
		}

		public void Clear()
		{
			particleCount = 0;
		}
	}

	public class GUIText : Behaviour
	{
		public string text;
	}
}

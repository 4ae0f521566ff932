// Stand-in for the Unity engine: the components that the scripts use (body, animation, camera, renderer).
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;

		// A force acts for one physics step, whatever the frame rate: velocity += force / mass x fixed step.
		public void AddForce(Vector3 force)
		{
			velocity += force / mass * Time.fixedDeltaTime;
		}
	}

	public class Collision
	{
		public Collision(GameObject other) { gameObject = other; }

		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class AnimationClip : Object
	{
	}

	public class Animation : Component
	{
		string clip;

		public bool isPlaying { get { return clip != null; } }

		public bool IsPlaying(string name) { return clip == name; }

		public void Play(string animation) { clip = animation; }

		public void Stop() { clip = null; }
	}

	public class Camera : Component
	{
		// The Camera on the object tagged "MainCamera".
		public static Camera main
		{
			get
			{
				foreach (GameObject o in GameObject.FindGameObjectsWithTag("MainCamera"))
					if (o.GetComponent<Camera>() != null)
						return o.GetComponent<Camera>();
				return null;
			}
		}
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
	}

	public struct Bounds
	{
		public Vector3 center;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
		public Bounds bounds;
	}
}

// Stand-in for the Unity engine's built-in components (Renderer, BoxCollider2D, AudioSource,
// ParticleSystem, Camera), written for this project. Nothing is drawn or heard: a sound that
// starts is written to the engine's log.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public int sortingOrder;
		/// <summary>
		/// The size of the drawn art in world units, set by the level that builds the object.
		/// </summary>
		public Vector2 size;

		/// <summary>
		/// The world-space box of the art, centred on the object.
		/// </summary>
		public Bounds bounds { get { return new Bounds (transform.position, size); } }
	}

	public class BoxCollider2D : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public bool isPlaying;

		public void Play ()
		{
			isPlaying = true;
			Debug.Log ("sound started: " + name);
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	/// <summary>
	/// An orthographic camera over a screen of pixelWidth by pixelHeight pixels.
	/// </summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 3.6f;
		public int pixelWidth = 1280;
		public int pixelHeight = 720;

		/// <summary>
		/// The first camera on an active object tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject found in GameObject.FindGameObjectsWithTag ("MainCamera"))
				{
					if (found.GetComponent<Camera> () != null)
						return found.GetComponent<Camera> ();
				}
				return null;
			}
		}

		float unitsPerPixel { get { return orthographicSize * 2f / pixelHeight; } }

		/// <summary>
		/// Pixels to world units; z is the distance in front of the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3 (eye.x + (position.x - pixelWidth / 2f) * unitsPerPixel,
				eye.y + (position.y - pixelHeight / 2f) * unitsPerPixel, eye.z + position.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3 ((position.x - eye.x) / unitsPerPixel + pixelWidth / 2f,
				(position.y - eye.y) / unitsPerPixel + pixelHeight / 2f, position.z - eye.z);
		}
	}
}

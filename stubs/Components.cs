// Stand-in for the engine's components: MonoBehaviour (coroutines, Invoke), colliders, AudioSource,
// Animator, renderers, Camera and ParticleSystem. They keep state and write event lines; nothing is
// drawn, heard or simulated.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		// Runs to the first yield at once; WaitForSeconds waits that long.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			World.StartRoutine(this, routine);
			return new Coroutine();
		}

		public void Invoke(string methodName, float time) { World.invokes.Add(new World.Call(this, methodName, World.time + time)); }
	}

	public sealed class Coroutine { }

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public abstract class Collider2D : Behaviour
	{
		public bool isTrigger;

		internal virtual Vector3 Size { get { return Vector3.one; } }

		public Bounds bounds
		{
			get
			{
				Vector3 scale = transform.localScale, size = Size;
				return new Bounds { size = new Vector3(size.x * scale.x, size.y * scale.y, 0) };
			}
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		internal override Vector3 Size { get { return size; } }
	}

	public class PolygonCollider2D : Collider2D { }

	// Play writes "sound NAME"; enabling a disabled source starts it (play on awake), disabling stops it.
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			if (!enabled)
				return;
			isPlaying = true;
			World.Event("sound " + name);
		}

		public void Stop() { isPlaying = false; }

		internal override void Toggled(bool now)
		{
			if (now)
				Play();
			else
				Stop();
		}
	}

	// Play records the state and writes "animation NAME STATE" when the state changes.
	public class Animator : Behaviour
	{
		internal string state;

		public void Play(string stateName)
		{
			if (state == stateName)
				return;
			state = stateName;
			World.Event("animation " + name + " " + stateName);
		}
	}

	// A blank named placeholder for a picture.
	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class Renderer : Behaviour
	{
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class ParticleSystem : Component
	{
		public float startSpeed = 5;
		internal bool playing, paused;

		public void Play() { playing = true; paused = false; }

		public void Pause() { paused = true; }
	}

	// Maps a fixed stand-in screen of 800 x 600 points onto its orthographic view.
	public class Camera : Behaviour
	{
		internal const float Width = 800, Height = 600;

		public float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				GameObject found = GameObject.FindWithTag("MainCamera");
				return found is null ? null : found.GetComponent<Camera>();
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 at = transform.position;
			return new Vector3(at.x + (position.x / Width - 0.5f) * 2 * orthographicSize * Width / Height,
				at.y + (position.y / Height - 0.5f) * 2 * orthographicSize, at.z + position.z);
		}

		internal Vector3 WorldToScreenPoint(Vector3 world)
		{
			Vector3 at = transform.position;
			return new Vector3(((world.x - at.x) / (2 * orthographicSize * Width / Height) + 0.5f) * Width,
				((world.y - at.y) / (2 * orthographicSize) + 0.5f) * Height, 0);
		}
	}
}

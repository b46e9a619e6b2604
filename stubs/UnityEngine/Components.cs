// Stand-in for Unity's built-in components and assets (audio, animation, particles, colliders,
// renderer, camera, sprites): plain state, and a log line for what a person would hear.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; Engine.Log("sound " + name); }
		public void Stop() { isPlaying = false; }
	}

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		internal string state;
		internal readonly System.Collections.Generic.Dictionary<string, bool> bools = new System.Collections.Generic.Dictionary<string, bool>();
		public void Play(string stateName) { state = stateName; }
		public void SetBool(string name, bool value) { bools[name] = value; }
	}

	public class ParticleSystem : Component
	{
		internal bool playing;
		public bool enableEmission { get; set; } = true;
		public void Play() { playing = true; }
		/// <summary>
		/// withChildren is ignored and only this system plays, whereas Unity's Play(true) also
		/// plays child systems.
		/// </summary>
		public void Play(bool withChildren) { playing = true; }
		public void Stop() { playing = false; }
	}

	public class Renderer : Component
	{
		public int sortingOrder { get; set; }
	}

	public abstract class Collider : Component
	{
		bool _enabled = true;
		public bool enabled { get => _enabled; set => _enabled = value; }
		public Bounds bounds => new Bounds(transform.position, Vector3.Scale(transform.lossyScale, new Vector3(100, 100, 100)));
	}

	public class BoxCollider : Collider { }
	public class Rigidbody : Component { }
	public class Canvas : Behaviour { }

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (var go in Engine.Objects)
					if (go.tag == "MainCamera" && go.activeInHierarchy)
						return go.GetComponent<Camera>();
				return null;
			}
		}

		/// <summary>
		/// Returns the position unchanged, whereas Unity converts screen coordinates to world space
		/// through the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	public class Sprite : Object { }
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class RuntimeAnimatorController : Object { }
	public struct SortingLayer { }
}

// A plain stand-in for the Unity engine, not the engine: renderers, camera, animator and audio keep the state
// the scripts set, for a host to read; nothing is drawn or heard.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Sprite : Object
	{
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public bool flipX;
		public Color color = Color.white;
	}

	public class TrailRenderer : Renderer
	{
	}

	public class LineRenderer : Renderer
	{
		readonly List<Vector3> points = new List<Vector3>();

		public int positionCount
		{
			get => points.Count;
			set
			{
				while (points.Count < value) points.Add(new Vector3());
				if (points.Count > value) points.RemoveRange(value, points.Count - value);
			}
		}

		public void SetPosition(int index, Vector3 position) => points[index] = position;
		public Vector3 GetPosition(int index) => points[index];
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
		public bool isPlaying;

		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;

		/// <summary>No particles are simulated, so there are none to remove.</summary>
		public void Clear()
		{
		}
	}

	public class Camera : Behaviour
	{
		public Color backgroundColor;
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;

		/// <summary>The first enabled camera on an active object tagged "MainCamera".</summary>
		public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera")
			.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

		/// <summary>A plain orthographic camera: screen units are world units, from the camera's position.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) => transform.position + position;

		public Ray ScreenPointToRay(Vector3 position) => new Ray(ScreenToWorldPoint(position), Vector3.forward);
	}

	public class Animator : Behaviour
	{
		/// <summary>Every trigger set, for a host to read.</summary>
		public readonly List<string> triggers = new List<string>();

		public void SetTrigger(string name) => triggers.Add(name);
	}

	public struct AnimatorStateInfo
	{
	}

	public class StateMachineBehaviour
	{
		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying;

		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;

		public enum Axis
		{
			Horizontal,
			Vertical
		}

		public void SetSizeWithCurrentAnchors(Axis axis, float size)
		{
			if (axis == Axis.Horizontal) sizeDelta.x = size;
			else sizeDelta.y = size;
		}
	}
}

// Stand-in for the Unity engine (not Unity): the built-in components and assets the scripts use,
// as state only. Nothing is drawn and no sound is played.
using System.Linq;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] sharedMaterials = new Material[0];
		/// <summary>
		/// This returns the shared array itself, unlike Unity, which returns per-renderer copies.
		/// </summary>
		public Material[] materials => sharedMaterials;

		public Material sharedMaterial {
			get { return sharedMaterials.FirstOrDefault(); }
			set { sharedMaterials = new[] { value }; }
		}
	}

	public class MeshRenderer : Renderer { }

	public class MeshFilter : Component { }

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Camera : Behaviour { }

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class LineRenderer : Renderer
	{
		public float anchoInicio, anchoFin;
		public readonly Vector3[] posiciones = new Vector3[2];

		public void SetWidth(float start, float end)
		{
			anchoInicio = start;
			anchoFin = end;
		}

		public void SetPosition(int index, Vector3 position)
		{
			posiciones[index] = position;
		}
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
		public Color startColor = new Color(1, 1, 1, 1);
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = clip != null;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class AudioClip : Object { }

	public class Material : Object { }

	public class Texture : Object { }

	public class GUIStyle
	{
		public string name;
	}
}

// Stand-in for the Unity engine (not Unity): the object model that the scripts in src/ call,
// written from those calls. It keeps state and runs the scripts; it draws nothing.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// As in Unity, a missing or destroyed object counts as false.
		public static implicit operator bool(Object o)
		{
			return o != null && !o.destroyed;
		}

		/// <summary>
		/// Clones the GameObject of original, with its children and components, into the scene at
		/// that place; returns the clone of original itself.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var copias = new Dictionary<Object, Object>();
			GameObject copia = (original as GameObject ?? ((Component)original).gameObject).Clonar(null, copias);
			copia.transform.position = position;
			copia.transform.rotation = rotation;
			foreach (MonoBehaviour b in copias.Values.OfType<MonoBehaviour>())
				Player.Llamar(b, "Awake");
			return copias[original];
		}

		public static void Destroy(Object o)
		{
			if (o is GameObject g)
				g.Destruir();
			else if (o is Component c) {
				c.gameObject.componentes.Remove(c);
				c.destroyed = true;
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public AudioSource audio => GetComponent<AudioSource>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();
		public Renderer renderer => GetComponent<Renderer>();

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
		{
			return gameObject.ConHijos().Where(g => includeInactive || g.activeInHierarchy)
				.SelectMany(g => g.componentes.OfType<T>()).ToArray();
		}

		public void BroadcastMessage(string methodName, object value, SendMessageOptions options)
		{
			gameObject.BroadcastMessage(methodName, value, options);
		}

		internal Component Copiar(GameObject destino)
		{
			var copia = (Component)MemberwiseClone();
			copia.gameObject = destino;
			if (copia is MonoBehaviour b)
				b.started = false;
			return copia;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string methodName, float time) => Player.Programar(this, methodName, time, 0);

		public void InvokeRepeating(string methodName, float time, float repeatRate) => Player.Programar(this, methodName, time, repeatRate);

		public void CancelInvoke(string methodName) => Player.Cancelar(this, methodName);
	}
}

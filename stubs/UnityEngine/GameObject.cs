// Stand-in for the Unity engine (not Unity): GameObject with its components, activity, lookups
// and messages, following Unity's rules for SendMessage and BroadcastMessage.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal readonly Type requerido;

		public RequireComponent(Type requiredComponent)
		{
			requerido = requiredComponent;
		}
	}

	public class GameObject : Object
	{
		// Every object made; those of a root held outside the scene (a prefab) are not found or run.
		internal static readonly List<GameObject> todos = new List<GameObject>();
		internal readonly List<Component> componentes = new List<Component>();
		internal bool fueraDeEscena;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			todos.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		internal bool enEscena => !destroyed && (transform.parent == null ? !fueraDeEscena : transform.parent.gameObject.enEscena);
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();

		/// <summary>
		/// Only the flag changes in this stub. Unity also calls OnEnable or OnDisable on the
		/// object's scripts.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>() where T : Component => componentes.OfType<T>().FirstOrDefault();

		public T[] GetComponents<T>() where T : Component => componentes.OfType<T>().ToArray();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		Component AddComponent(Type tipo)
		{
			foreach (RequireComponent r in tipo.GetCustomAttributes(typeof(RequireComponent), true))
				if (!componentes.Any(r.requerido.IsInstanceOfType))
					AddComponent(r.requerido);
			var c = (Component)Activator.CreateInstance(tipo, true);
			c.gameObject = this;
			componentes.Add(c);
			// Awake runs here even on an inactive object, unlike Unity, which waits until the
			// object is activated.
			if (c is MonoBehaviour b)
				Player.Llamar(b, "Awake");
			return c;
		}

		public static GameObject Find(string name) => todos.FirstOrDefault(g => g.enEscena && g.activeInHierarchy && g.name == name);

		public static GameObject FindGameObjectWithTag(string tag) => todos.FirstOrDefault(g => g.enEscena && g.activeInHierarchy && g.tag == tag);

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (activeInHierarchy)
				Enviar(new[] { this }, methodName, value, options);
		}

		public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (activeInHierarchy)
				Enviar(ConHijos().Where(g => g.activeInHierarchy), methodName, value, options);
		}

		// A method with no parameter ignores the value; one with a parameter gets the value only if
		// it fits, with no conversion.
		static void Enviar(IEnumerable<GameObject> objetos, string metodo, object valor, SendMessageOptions opciones)
		{
			bool recibido = false;
			foreach (MonoBehaviour b in objetos.SelectMany(g => g.componentes.OfType<MonoBehaviour>()).ToList()) {
				MethodInfo m = Player.Metodo(b.GetType(), metodo);
				if (m == null)
					continue;
				recibido = true;
				ParameterInfo[] p = m.GetParameters();
				if (p.Length == 0)
					Player.Llamar(b, m, null);
				else if (p.Length == 1 && (valor == null ? !p[0].ParameterType.IsValueType : p[0].ParameterType.IsInstanceOfType(valor)))
					Player.Llamar(b, m, valor);
				else
					Debug.LogError("Failed to call function " + metodo + " of class " + b.GetType().Name + ": a "
						+ (valor == null ? "missing value" : valor.GetType().Name) + " does not fit its parameters");
			}
			if (!recibido && opciones == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + metodo + " has no receiver!");
		}

		internal IEnumerable<GameObject> ConHijos() => new[] { this }.Concat(transform.children.SelectMany(t => t.gameObject.ConHijos()));

		internal GameObject Clonar(Transform padre, Dictionary<Object, Object> copias)
		{
			var g = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			copias[this] = g;
			copias[transform] = g.transform;
			g.transform.parent = padre;
			g.transform.position = transform.position;
			g.transform.rotation = transform.rotation;
			g.transform.localScale = transform.localScale;
			foreach (Component c in componentes.Skip(1))
				g.componentes.Add((Component)(copias[c] = c.Copiar(g)));
			foreach (Transform hijo in transform.children.ToList())
				hijo.gameObject.Clonar(g.transform, copias);
			return g;
		}

		internal void Destruir()
		{
			transform.parent = null;
			foreach (GameObject g in ConHijos().ToList()) {
				g.destroyed = true;
				todos.Remove(g);
			}
		}
	}
}

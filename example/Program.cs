using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Console host that does Unity's part: builds a scene (ar, the default, or botones), then reads
/// one command a line from standard input and runs the frames it asks for.
/// </summary>
public static class Program
{
	/// <summary>
	/// Exit code is 2 for an unknown scene name and 0 at end of input or after Application.Quit.
	/// </summary>
	public static int Main(string[] args)
	{
		try {
			Escenas.Cargar(args.Length > 0 ? args[0] : "ar");
		} catch (ArgumentException) {
			Console.WriteLine("uso: example [ar|botones]");
			return 2;
		}
		string linea;
		// salir is checked before reading, so no further line is read once the scene has quit.
		while (!Player.salir && (linea = Console.ReadLine()) != null)
			Consola.Ejecutar(linea);
		Console.WriteLine(Player.salir ? "Application.Quit: fin" : "fin de la entrada: fin");
		return 0;
	}
}

public static class Consola
{
	const string Uso = "uso: frame [N] | track NOMBRE ESTADO | tap X Y | hold X Y N | key A|Escape [N] | show";

	public static void Ejecutar(string linea)
	{
		// Empty entries are dropped, so a blank line gives no command and prints nothing.
		string[] p = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			switch (p.FirstOrDefault()) {
			case null:
				return;
			case "frame":
				for (int i = 0, n = p.Length > 1 ? int.Parse(p[1]) : 1; i < n; i++)
					Player.Cuadro();
				return;
			case "track":
				TrackableBehaviour.Status estado = Enum.Parse<TrackableBehaviour.Status>(p[2]);
				// First throws when no trackable has that name, which prints the usage line. Each
				// report is followed by one frame.
				Player.Objetos.Select(g => g.GetComponent<TrackableBehaviour>()).First(t => t != null && t.TrackableName == p[1]).Informar(estado);
				Player.Cuadro();
				return;
			case "tap":
				Player.Tocar(float.Parse(p[1]), float.Parse(p[2]));
				return;
			case "hold":
				Player.Sostener(float.Parse(p[1]), float.Parse(p[2]), int.Parse(p[3]));
				return;
			case "key":
				Player.Tecla(Enum.Parse<KeyCode>(p[1]), p.Length > 2 ? int.Parse(p[2]) : 1);
				return;
			case "show":
				Mostrar();
				return;
			}
		} catch (Exception e) when (e is FormatException || e is OverflowException || e is IndexOutOfRangeException
			|| e is ArgumentException || e is InvalidOperationException) {
		}
		Console.WriteLine(Uso);
	}

	static void Mostrar()
	{
		foreach (Control c in Player.Controles)
			Console.WriteLine($"{c.Tipo} {c.Rect} {c.Texto}");
		foreach (GameObject g in Player.Objetos) {
			Transform t = g.transform;
			string ruta = g.name;
			for (Transform p = t.parent; p != null; p = p.parent)
				ruta = p.gameObject.name + "/" + ruta;
			Console.WriteLine($"{ruta} [{g.tag}] {(g.activeSelf ? "active" : "inactive")} position {t.position} rotation {t.rotation.eulerAngles} scale {t.localScale}");
			foreach (Component c in g.GetComponents<Component>().Skip(1))
				Console.WriteLine($"  {c.GetType().Name} {Estado(c)}");
		}
		Console.WriteLine($"camera device: {CameraDevice.Instance.Direccion} {(CameraDevice.Instance.Funcionando ? "running" : "stopped")}");
	}

	/// <summary>
	/// Order matters: LineRenderer must come before Renderer, and Light before Behaviour, since
	/// each is a subclass of the later one.
	/// </summary>
	static string Estado(Component c) => c switch {
		ParticleSystem s => $"{(s.isPlaying ? "playing" : "stopped")} emission {Si(s.enableEmission)} colour {s.startColor}",
		AudioSource a => $"clip {a.clip?.name ?? "none"} {(a.isPlaying ? "playing" : "stopped")}",
		Light l => $"intensity {l.intensity:0.00}",
		LineRenderer r => $"widths {r.anchoInicio} {r.anchoFin} from {r.posiciones[0]} to {r.posiciones[1]}",
		Renderer r => $"{Si(r.enabled)} materials {string.Join(", ", r.sharedMaterials.Select(m => m?.name))}",
		Collider k => Si(k.enabled),
		Behaviour b => Si(b.enabled),
		_ => ""
	};

	static string Si(bool encendido) => encendido ? "on" : "off";
}

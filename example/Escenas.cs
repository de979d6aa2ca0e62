using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds in code, from the scripts of src/, the scenes that Unity would load, laid out as their
/// tags and lookups need, then runs the first frame. Art and sounds are blank placeholders.
/// </summary>
public static class Escenas
{
	/// <summary>
	/// Resets the player first, since tests load scenes one after another in one process. An
	/// unknown name throws ArgumentException, which the host turns into its usage line.
	/// </summary>
	public static void Cargar(string escena)
	{
		Player.Reiniciar();
		if (escena == "ar")
			Ar();
		else if (escena == "botones")
			Botones();
		else
			throw new ArgumentException("escena desconocida: " + escena);
		// The first frame runs only once every object exists, so lookups made in it find the whole
		// scene.
		Player.Cuadro();
	}

	static void Ar()
	{
		GameObject arCamara = Objeto("ARCamera");
		arCamara.AddComponent<ComponentFactoryStarterBehaviour>();
		arCamara.AddComponent<QCARBehaviour>();
		arCamara.AddComponent<KeepAliveBehaviour>();

		Sonidos sonidos = Camara().AddComponent<Sonidos>();
		sonidos.soundLluvia = Clip("lluvia");
		sonidos.soundNieve = Clip("nieve");
		sonidos.soundTormenta = Clip("tormenta");

		Light luz = Objeto("Light", "Light").AddComponent<Light>();
		GUIscreen pantalla = Objeto("Screen", "Screen").AddComponent<GUIscreen>();
		Marcadores(pantalla);
		pantalla.EfectoBlur = Objeto("EfectoBlur");
		pantalla.EfectoFlash = Objeto("EfectoFlash");
		// The flash starts hidden. The capture switches it on and later off again.
		pantalla.EfectoFlash.SetActive(false);
		pantalla.sol = luz;

		var targets = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			GameObject target = targets[i] = Objeto("ImageTarget", "Target " + (i + 1));
			// Targets 1 and 2 start at 400 and the rest at 250. Tests expect a lost target to be
			// put back to these sizes.
			float escala = i < 2 ? 400 : 250;
			target.transform.localScale = new Vector3(escala, escala, escala);
			// The names 1 to 5 are what the track command matches.
			target.AddComponent<ImageTargetBehaviour>().TrackableName = (i + 1).ToString();
			target.AddComponent<MeshRenderer>();
			target.AddComponent<MeshFilter>();
			target.AddComponent<TurnOffBehaviour>();
			GameObject modelo = Objeto("Modelo " + (i + 1), padre: target.transform);
			modelo.AddComponent<MeshRenderer>();
			modelo.AddComponent<Collider>();
		}
		// This is a second pass because each handler needs all five targets already made.
		foreach (GameObject target in targets) {
			DefaultTrackableEventHandler manejador = target.AddComponent<DefaultTrackableEventHandler>();
			manejador.target1 = targets[0];
			manejador.target2 = targets[1];
			manejador.target3 = targets[2];
			manejador.target4 = targets[3];
			manejador.target5 = targets[4];
		}
		targets[0].AddComponent<Target_1>();
		targets[1].AddComponent<Target_2>();

		Efecto<EfectoLluvia>("Lluvia");
		Efecto<EfectoNieve>("Nieve");
		Efecto<NubesElectricas>("NubeElectrica");
		Efecto<Nubes>("Nube");
		GameObject rayo = Objeto("Rayo", "Rayo");
		rayo.AddComponent<LineRenderer>();
		rayo.AddComponent<AudioSource>();
		Rayo relampago = rayo.AddComponent<Rayo>();
		relampago.soundTrueno = Clip("trueno");
		relampago.ini = Objeto("RayoIni", "RayoIni", posicion: new Vector3(0, 200, -150)).AddComponent<PosicionRayo>().transform;
		relampago.fin = Objeto("RayoFin", "RayoFin", posicion: new Vector3(0, 0, -150)).AddComponent<PosicionRayo>().transform;
		Objeto("Sol", "Sol", posicion: new Vector3(150, 100, 0)).AddComponent<Sol>().objetivo = Objeto("Objetivo").transform;

		GameObject halcon = Objeto("Halcon");
		// Held out of the scene as a prefab, so it is neither found nor run. It serves as the
		// template that escenario points at.
		Player.GuardarFuera(halcon);
		halcon.AddComponent<VueloHalcon>().velRot = 45;
		Objeto("Escenario", posicion: new Vector3(0, 150, 0)).AddComponent<CargarEscenario>().escenario = halcon.transform;

		GameObject palabra = Objeto("Word");
		palabra.AddComponent<MeshRenderer>();
		Objeto("Text", padre: palabra.transform);
		palabra.AddComponent<WordBehaviour>();
		palabra.AddComponent<TurnOffWordBehaviour>();

		GameObject mascara = Objeto("MaskOut");
		// MaskOut starts with two other materials. Tests expect MaskOutBehaviour to replace both
		// with maskMaterial.
		mascara.AddComponent<MeshRenderer>().sharedMaterials = new[] { Material("pared"), Material("suelo") };
		mascara.AddComponent<MaskOutBehaviour>().maskMaterial = Material("mascara");

		GameObject cilindro = Objeto("CylinderTarget");
		cilindro.AddComponent<CylinderTargetBehaviour>().TrackableName = "cilindro";
		cilindro.AddComponent<WireframeTrackableEventHandler>();
		GameObject forma = Objeto("Cilindro", padre: cilindro.transform);
		forma.AddComponent<MeshRenderer>();
		forma.AddComponent<WireframeBehaviour>();
	}

	// The older on-screen set: rain and snow draw their own buttons, opciones the light slider.
	static void Botones()
	{
		Controles controles = Camara().AddComponent<Controles>();
		controles.soundLluvia = Clip("lluvia");
		controles.soundNieve = Clip("nieve");

		GameObject target = Objeto("ImageTarget");
		target.AddComponent<ImageTargetBehaviour>().TrackableName = "botones";
		target.AddComponent<WireframeTrackableEventHandler>();
		Marcadores(Efecto<Lluvia>("Lluvia", target.transform));
		Marcadores(Efecto<Nieve>("Nieve", target.transform));
		Efecto<Nubes>("Nube", target.transform);

		opciones opciones = Objeto("Opciones").AddComponent<opciones>();
		opciones.sol = Objeto("Light", "Light").AddComponent<Light>();
		opciones.nube = Material("nube");
	}

	static GameObject Objeto(string nombre, string tag = "Untagged", Transform padre = null, Vector3 posicion = default)
	{
		var objeto = new GameObject(nombre) { tag = tag };
		objeto.transform.parent = padre;
		objeto.transform.position = posicion;
		return objeto;
	}

	static GameObject Camara()
	{
		GameObject camara = Objeto("Main Camera", "MainCamera");
		camara.AddComponent<Camera>();
		camara.AddComponent<AudioSource>();
		return camara;
	}

	/// <summary>
	/// The particle system goes on before T because adding a script runs its Awake at once, and T
	/// may look for the particle system there. The tag is the same as the name.
	/// </summary>
	static T Efecto<T>(string nombre, Transform padre = null) where T : Component
	{
		GameObject efecto = Objeto(nombre, nombre, padre);
		efecto.AddComponent<ParticleSystem>();
		return efecto.AddComponent<T>();
	}

	static AudioClip Clip(string nombre) => new AudioClip { name = nombre };

	static Material Material(string nombre) => new Material { name = nombre };

	// Every texture and style of the script: a blank placeholder named after its field.
	static void Marcadores(MonoBehaviour script)
	{
		// Only public fields whose type is exactly Texture or GUIStyle are filled. A field of a
		// subtype keeps its value.
		foreach (FieldInfo campo in script.GetType().GetFields())
			if (campo.FieldType == typeof(Texture))
				campo.SetValue(script, new Texture { name = campo.Name });
			else if (campo.FieldType == typeof(GUIStyle))
				campo.SetValue(script, new GUIStyle { name = campo.Name });
	}
}

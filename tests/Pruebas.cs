/*
 * Tests an AR weather scene by loading it, feeding it text commands and checking the resulting
 * objects, sounds, files and console output. Correr starts each test: it points the console at a
 * fresh writer, loads the named scene and runs the first commands. Mas continues the same scene
 * with more commands and returns only their output. The helpers find scene objects by name, so
 * every assertion depends on the names and order in Player.Objetos.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using NQuaternion = System.Numerics.Quaternion;
using NVector3 = System.Numerics.Vector3;

// The scripts and the stand-ins share static state, as in one Unity player.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test loads a scene as the host does and drives it with the host's commands.
/// </summary>
public class Pruebas
{
	/// <summary>
	/// Console output is captured here. It stays null until Correr runs, so Mas must only be called
	/// after Correr.
	/// </summary>
	StringWriter salida;

	string Correr(string escena, params string[] comandos)
	{
		// Each test gets a new writer, so log text from an earlier test cannot leak into its
		// assertions.
		Console.SetOut(salida = new StringWriter());
		Escenas.Cargar(escena);
		foreach (string comando in comandos)
			Consola.Ejecutar(comando);
		return salida.ToString();
	}

	// Runs more commands; returns only what they logged.
	string Mas(params string[] comandos)
	{
		// Clearing the buffer keeps Console writing to the same writer, so Mas returns only the
		// lines its own commands produce.
		salida.GetStringBuilder().Clear();
		foreach (string comando in comandos)
			Consola.Ejecutar(comando);
		return salida.ToString();
	}

	/// <summary>
	/// First throws if no object has this name, and with duplicate names it returns the earliest
	/// one in Player.Objetos.
	/// </summary>
	static GameObject Objeto(string nombre) => Player.Objetos.First(g => g.name == nombre);
	/// <summary>
	/// Tests index this array by trackable number minus one; for example, track 3 is checked
	/// through Targets()[2].
	/// </summary>
	static GameObject[] Targets() => Player.Objetos.Where(g => g.name == "ImageTarget").ToArray();
	static bool Emite(string nombre) => Objeto(nombre).GetComponent<ParticleSystem>().enableEmission;
	/// <summary>
	/// Only whole lines that equal the text exactly are counted, so a line with extra words around
	/// it does not count.
	/// </summary>
	static int Lineas(string log, string linea) => log.Split(Environment.NewLine).Count(l => l == linea);

	static string Suena(string nombre = "Main Camera")
	{
		AudioSource fuente = Objeto(nombre).GetComponent<AudioSource>();
		// Returns null while nothing is playing, so Assert.Null(Suena()) checks for silence rather
		// than for a missing clip.
		return fuente.isPlaying ? fuente.clip.name : null;
	}

	[Fact]
	public void ArranqueRegistraLaFabricaYQuitaLoQueSoloSirveEnElEditor()
	{
		Correr("ar");
		Assert.IsType<VuforiaBehaviourComponentFactory>(BehaviourComponentFactory.Instance);
		Assert.NotNull(Objeto("ARCamera").GetComponent<Camera>());
		Assert.All(Targets(), t => Assert.Null(t.GetComponent<MeshRenderer>()));
		Assert.All(Targets(), t => Assert.Null(t.GetComponent<MeshFilter>()));
		Assert.Null(Objeto("Word").GetComponent<MeshRenderer>());
		Assert.Null(Objeto("Word").transform.FindChild("Text"));
		MaskOutBehaviour mascara = Objeto("MaskOut").GetComponent<MaskOutBehaviour>();
		Assert.Equal(new[] { mascara.maskMaterial, mascara.maskMaterial }, mascara.renderer.sharedMaterials);
	}

	[Fact]
	public void SeguirUnaImagenEscondeLasOtrasYPerderlaLoRestauraTodo()
	{
		Assert.Contains("Trackable 3 found", Correr("ar", "track 3 TRACKED", "tap 60 60", "hold 60 450 10"));
		// Only the third target stays active while trackable 3 is followed.
		Assert.Equal(new[] { false, false, true, false, false }, Targets().Select(t => t.activeSelf));
		Assert.Equal(260, Targets()[2].transform.localScale.x, 1);
		Assert.Equal("lluvia", Suena());

		Assert.Contains("Trackable 3 lost", Mas("track 3 NOT_FOUND", "tap 60 60"));
		Assert.All(Targets(), t => Assert.True(t.activeSelf));
		Assert.Equal(250, Targets()[2].transform.localScale.x);
		Assert.False(Emite("Lluvia"));
		Assert.Null(Suena());
	}

	[Fact]
	public void UnaPerdidaSinHallazgoSoloEscondeLoDeEseTarget()
	{
		Correr("ar", "track 2 NOT_FOUND");
		Assert.All(Targets(), t => Assert.True(t.activeSelf));
		// Trackable 2 was never found, yet its model's renderer and collider are still switched
		// off; model 1 is not affected.
		Assert.False(Objeto("Modelo 2").GetComponent<Renderer>().enabled);
		Assert.False(Objeto("Modelo 2").GetComponent<Collider>().enabled);
		Assert.True(Objeto("Modelo 1").GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void LaLluviaSeEnciendeYSeApagaSoloConUnaImagenSeguida()
	{
		// The first tap comes before any tracking, so rain must stay off.
		Correr("ar", "tap 60 60");
		Assert.False(Emite("Lluvia"));
		Mas("track 1 TRACKED", "tap 60 60");
		Assert.True(Emite("Lluvia"));
		Assert.Equal("lluvia", Suena());
		Mas("tap 60 60");
		Assert.False(Emite("Lluvia"));
		Assert.Null(Suena());
	}

	[Fact]
	public void LaNieveApagaLaLluvia()
	{
		Correr("ar", "track 1 TRACKED", "tap 60 60", "tap 60 290");
		Assert.False(Emite("Lluvia"));
		Assert.True(Emite("Nieve"));
		Assert.Equal("nieve", Suena());
		Mas("tap 60 290");
		Assert.False(Emite("Nieve"));
		Assert.Null(Suena());
	}

	[Fact]
	public void LaTormentaApagaLaNieveYEscondeLaNubeMientrasDura()
	{
		Correr("ar", "track 1 TRACKED", "tap 60 290", "tap 60 175");
		Assert.False(Emite("Nieve"));
		Assert.True(Emite("NubeElectrica"));
		Assert.False(Emite("Nube"));
		Assert.Equal("tormenta", Suena());
		Mas("tap 60 175");
		Assert.False(Emite("NubeElectrica"));
		Assert.True(Emite("Nube"));
		Assert.Null(Suena());
	}

	[Fact]
	public void ElRayoSoloCaeConLaTormentaYDuraMedioSegundo()
	{
		// Without a storm, a tap at 500 300 produces no thunder.
		Correr("ar", "track 1 TRACKED", "tap 500 300");
		Assert.Null(Suena("Rayo"));
		Mas("tap 60 175", "tap 500 300", "frame");
		Assert.Equal("trueno", Suena("Rayo"));
		Vector3 ini = Objeto("RayoIni").transform.position;
		LineRenderer linea = Objeto("Rayo").GetComponent<LineRenderer>();
		// The first frame of a strike gives a start width between 10 and 49 and starts the line at
		// RayoIni.
		Assert.InRange(linea.anchoInicio, 10, 49);
		Assert.Equal(ini, linea.posiciones[0]);
		Mas("frame 20");
		Assert.Equal(ini, Objeto("RayoIni").transform.position);
		Mas("frame 10");
		// After 30 frames in total, both widths are zero, and RayoIni has moved to a point inside
		// the ranges below.
		Assert.Equal(0, linea.anchoInicio);
		Assert.Equal(0, linea.anchoFin);
		Vector3 ahora = Objeto("RayoIni").transform.position;
		Assert.NotEqual(ini, ahora);
		Assert.InRange(ahora.x, -100, 99);
		Assert.InRange(ahora.z, -260, -91);

		// A loss closes the gate: found again, the storm is off and a tap does nothing.
		Mas("track 1 NOT_FOUND", "track 1 TRACKED", "tap 500 300");
		Assert.Null(Suena("Rayo"));
	}

	[Fact]
	public void ElBotonDeCamaraAlternaLaDelanteraYLaTrasera()
	{
		Correr("ar", "tap 60 740");
		Assert.Equal(CameraDevice.CameraDirection.CAMERA_FRONT, CameraDevice.Instance.Direccion);
		Assert.True(CameraDevice.Instance.Funcionando);
		Mas("tap 60 740");
		Assert.Equal(CameraDevice.CameraDirection.CAMERA_BACK, CameraDevice.Instance.Direccion);
	}

	[Fact]
	public void LaCapturaEscondeLosControlesGuardaUnPngYDestella()
	{
		// A new temporary working directory ensures the PNG count sees only this capture. This is
		// process-wide state, which is safe only because parallel runs are disabled.
		Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
		// After 24 frames the controls are hidden and no file has been written yet; the next frame
		// writes the single PNG.
		Correr("ar", "tap 480 750", "frame 24");
		Assert.Empty(Player.Controles);
		Assert.Empty(Directory.GetFiles(".", "*.png"));
		Mas("frame");
		Assert.Single(Directory.GetFiles(".", "*.png"));
		Mas("frame 10");
		Assert.True(Objeto("EfectoFlash").activeSelf);
		Assert.NotEmpty(Player.Controles);
		Mas("frame 15");
		Assert.False(Objeto("EfectoFlash").activeSelf);
	}

	[Fact]
	public void ElZoomSoloActuaConUnaImagenYSeQuedaEnSusLimites()
	{
		// Holding without a followed image leaves the first target at its scale of 400.
		Correr("ar", "hold 60 450 50");
		Assert.Equal(400, Targets()[0].transform.localScale.x);
		Mas("track 1 TRACKED", "hold 60 450 400");
		// The ranges around 700 and 100 check that long holds in either direction stop at the
		// limits instead of running past them.
		Assert.InRange(Targets()[0].transform.localScale.x, 700, 702);
		Mas("hold 60 590 700");
		Assert.InRange(Targets()[0].transform.localScale.x, 98, 100);
		// Once trackable 1 is lost, zooming acts only on target 4, and target 1 keeps 400.
		Mas("track 1 NOT_FOUND", "track 4 TRACKED", "hold 60 450 300");
		Assert.Equal(400, Targets()[0].transform.localScale.x);
		Assert.InRange(Targets()[3].transform.localScale.x, 450, 452);
	}

	[Fact]
	public void LaBarraDeLuzMueveLaIntensidadLaNubeYElSol()
	{
		// One step on the light bar at 925 400 gives intensity 0.50, cloud alpha 0.75, a sun
		// height of 45 and a scale of 15, all without logging cambioMaterial.
		Assert.DoesNotContain("cambioMaterial", Correr("ar", "track 1 TRACKED", "hold 925 400 1", "frame"));
		Assert.Equal(0.50f, Objeto("Light").GetComponent<Light>().intensity, 2);
		Assert.Equal(0.75f, Objeto("Nube").GetComponent<ParticleSystem>().startColor.a, 2);
		Transform sol = Objeto("Sol").transform;
		Assert.Equal(45, sol.position.y, 0);
		Assert.Equal(15, sol.localScale.x);
		// Turned a quarter after LookAt, the sun's y axis points at its objetivo, the origin.
		Quaternion q = sol.rotation;
		// The Unity rotation is copied into System.Numerics so that it can rotate the unit y axis
		// for comparison.
		NVector3 arriba = NVector3.Transform(NVector3.UnitY, new NQuaternion(q.x, q.y, q.z, q.w));
		// A distance under 0.001 from the unit vector pointing at the origin means the rotated y
		// axis aims at the origin.
		Assert.True(NVector3.Distance(arriba, NVector3.Normalize(new NVector3(-sol.position.x, -sol.position.y, -sol.position.z))) < 0.001f);
		Mas("hold 925 717 1");
		// Pressing at the bottom of the bar, 925 717, shrinks the sun to scale zero.
		Assert.Equal(0, sol.localScale.x);
	}

	[Fact]
	public void SalirPreguntaYSoloAceptarCierra()
	{
		Correr("ar", "key Escape");
		Assert.True(Objeto("EfectoBlur").activeSelf);
		Assert.Contains(Player.Controles, c => c.Texto == " SALIR ? ");
		// Tapping 535 320 and then running a frame removes the blur and the question without
		// setting salir; only tapping 420 320 sets it.
		Mas("tap 535 320", "frame");
		Assert.False(Objeto("EfectoBlur").activeSelf);
		Assert.DoesNotContain(Player.Controles, c => c.Texto == " SALIR ? ");
		Assert.False(Player.salir);
		Mas("key Escape", "tap 420 320");
		Assert.True(Player.salir);
	}

	[Fact]
	public void ElEscenarioCargaUnHalconYOtroAlPulsarA()
	{
		string log = Correr("ar", "key A 3", "frame 50");
		GameObject[] halcones = Player.Objetos.Where(g => g.name == "Halcon").ToArray();
		Assert.Equal(2, halcones.Length);
		// The first hawk is made in frame 1 and turns from frame 2: 53 frames at 45 degrees a second.
		Assert.Equal(360 - 53 * 0.02f * 45, halcones[0].transform.rotation.eulerAngles.y, 1);
		Assert.Equal(54, Lineas(log, "Target 1"));
		Assert.Equal(54, Lineas(log, "Target 2"));
		// Tracking trackable 1 prints Target 1 once and Target 2 not at all.
		log = Mas("track 1 TRACKED");
		Assert.Equal(1, Lineas(log, "Target 1"));
		Assert.Equal(0, Lineas(log, "Target 2"));
	}

	[Fact]
	public void ElCilindroMuestraSusAlambresSoloMientrasSeSigue()
	{
		// Extended tracking alone keeps the cylinder's renderer and wireframe off; only TRACKED
		// turns them on.
		Correr("ar", "track cilindro EXTENDED_TRACKED");
		GameObject forma = Objeto("Cilindro");
		Assert.False(forma.GetComponent<Renderer>().enabled);
		Assert.False(forma.GetComponent<WireframeBehaviour>().enabled);
		Mas("track cilindro TRACKED");
		Assert.True(forma.GetComponent<Renderer>().enabled);
		Assert.True(forma.GetComponent<WireframeBehaviour>().enabled);
		Mas("track cilindro NOT_FOUND");
		Assert.False(forma.GetComponent<WireframeBehaviour>().enabled);
	}

	[Fact]
	public void LosBotonesAntiguosActuanMientrasSeSigueLaImagen()
	{
		// Before the image is followed, the tap at 80 50 logs -1 exactly once and plays nothing.
		Assert.Equal(1, Lineas(Correr("botones", "tap 80 50"), "-1"));
		Assert.Null(Suena());
		Assert.Contains("PLAY LLUVIA", Mas("track botones TRACKED", "tap 80 50"));
		Assert.True(Emite("Lluvia"));
		Assert.Equal("lluvia", Suena());
		Assert.Contains("PLAY NIEVE", Mas("tap 80 150"));
		Assert.False(Emite("Lluvia"));
		Assert.True(Emite("Nieve"));
		Assert.Equal("nieve", Suena());
		Mas("tap 80 150");
		Assert.False(Emite("Nieve"));
		Assert.Null(Suena());
		// In this scene, one step at 930 400 gives 0.51 and 0.76, each compared to two decimals.
		Mas("hold 930 400 1");
		Assert.Equal(0.51f, Objeto("Light").GetComponent<Light>().intensity, 2);
		Assert.Equal(0.76f, Objeto("Nube").GetComponent<ParticleSystem>().startColor.a, 2);
	}

	[Fact]
	public void EsconderLaImagenApagaLaLluviaYLaDejaSinEfecto()
	{
		Correr("botones", "track botones TRACKED", "tap 80 50");
		Assert.True(Emite("Lluvia"));
		Mas("track botones NOT_FOUND");
		Assert.False(Emite("Lluvia"));
		Assert.Null(Suena());
		// After the loss, the same tap logs -1 again and rain stays off.
		Assert.Equal(1, Lineas(Mas("tap 80 50"), "-1"));
		Assert.False(Emite("Lluvia"));
	}
}

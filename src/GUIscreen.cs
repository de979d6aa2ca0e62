/*
 * Draws the whole on-screen interface each OnGUI call. It offers an exit dialog, weather buttons,
 * a full-area lightning button, a camera switch, a screenshot button, zoom buttons and a lighting
 * slider. Weather and zoom act only while option is 1, which is set through Opcion. The buttons
 * drive other objects by tag through SendMessage. Rain, lightning and snow each switch the other
 * two off before toggling their own. Taking a photo hides the controls, captures the screen after
 * a delay, then brings the controls back with a flash.
 */
using UnityEngine;

public class GUIscreen : MonoBehaviour
{
		int cont;

		public GameObject TargetCraneo;
		public GameObject TargetCalavera;
	
		public Texture TextLluvia;
		public Texture TextRayo;
		public Texture TextNieve;
		public Texture TextAceptar;
		public Texture TextCancelar;
		public Texture TextSol;
		public Texture TextLuna;
		public Texture TextInfo;
		public Texture TextCambio;
	public Texture TextShot;
		public Texture TextZoomMas;
		public Texture TextZoomMenos;

		public GameObject EfectoBlur;
		public GameObject EfectoFlash;

		public GUIStyle TexEstilo;
		public GUIStyle BoxEstilo;
		public GUIStyle ButtonEstilo;
		public GUIStyle InfoEstilo;
		public GUIStyle TextBoton;

		/// <summary>
		/// Gate for the weather and zoom buttons: they do nothing unless this is 1.
		/// </summary>
		int option = 0;
		bool camFront = false;
		private float vSliderValue = 1.0f;
		int info = -1;
		/// <summary>
		/// Either -1 or 1; the lightning button flips its sign, and the full-area button fires
		/// lightning only while it is 1.
		/// </summary>
		int trueno = -1;
		bool salir;
		/// <summary>
		/// While true, OnGUI skips drawing every control below the exit dialog, so they are absent
		/// from the screenshot.
		/// </summary>
		bool foto;

		string carpeta;
		string nombre;
		public Light sol;

		private string captura;
		void Start ()
		{
				zoomSize1 = 400f;
				zoomSize2 = 250f;
				salir=false;
				EfectoBlur.SetActive(false);
		}
		void Update ()
		{

		}

		/// <summary>
		/// Opcion(-1) also disarms lightning, so a later return to option 1 starts with trueno at
		/// -1.
		/// </summary>
		void Opcion (int opc)
		{
			option = opc;
			if (opc == -1) {
			trueno = -1;
			}
		}

		/// <summary>
		/// Resets targets 1–2 to scale 400 and targets 3–5 to 250, and resets both running sums to
		/// match, so the zoom limits count from these base sizes.
		/// </summary>
		void UpdateTarget ()
		{
				zoomSize1 = 400f;
				zoomSize2 = 250f;
				GameObject.FindGameObjectWithTag ("Target 1").transform.localScale = new Vector3 (400f, 400f, 400f);
				GameObject.FindGameObjectWithTag ("Target 2").transform.localScale = new Vector3 (400f, 400f, 400f);
				GameObject.FindGameObjectWithTag ("Target 3").transform.localScale = new Vector3 (250f, 250f, 250f);
				GameObject.FindGameObjectWithTag ("Target 4").transform.localScale = new Vector3 (250f, 250f, 250f);
				GameObject.FindGameObjectWithTag ("Target 5").transform.localScale = new Vector3 (250f, 250f, 250f);
		}

		void SnapShot ()
		{
				// The name follows the pattern month_day_year_hour_minute_second.png, so two
				// captures within the same second share a name.
				captura = System.DateTime.Now.ToString ("MM_dd_yy_HH_mm_ss") + ".png";
				Application.CaptureScreenshot (captura, 1);
			
				// The 0.2 s delay comes before foto is cleared and the flash shows.
				Invoke ("ActivarControles", 0.2f);
		}
	
		void ActivarControles(){
		EfectoFlash.SetActive(true);
		foto=false;
		Invoke ("ApagarFlash", 0.3f);
		}
		void ApagarFlash(){
		EfectoFlash.SetActive(false);
		}

		float x1;
		float y1;
		float x2;
		float y2;
		float ancho;
		float alto;
		
		float zoom;
		/// <summary>
		/// Running scale totals for targets 1–2 (zoomSize1) and targets 3–5 (zoomSize2); the zoom
		/// buttons stop growing past 700/450 and stop shrinking below 100/50.
		/// </summary>
		float zoomSize1;
		float zoomSize2;
		
		void OnGUI ()
		{

		
				//SALIR
				if (Input.GetKey (KeyCode.Escape)) {
						salir = true;
				}
				if (salir) {
						EfectoBlur.SetActive(true);

						// Dialog placed as screen fractions: on 1280×960 it sits at (479, 200) and
						// is 320×300.
						GUI.BeginGroup (new Rect (Screen.width / 2.67f, Screen.height / 4.8f, Screen.width / 4f, Screen.height / 3.2f), string.Empty);
						GUI.Box (new Rect (0, 0, Screen.width / 4f, Screen.height / 3.2f), string.Empty, BoxEstilo);
						GUI.Label(new Rect(0,Screen.height/48,Screen.width/4f,Screen.height/9.6f)," SALIR ? ",TexEstilo);
						
						if (GUI.Button (new Rect (Screen.width / 80, Screen.height / 9.6f, Screen.width / 9.41f, Screen.height / 6f), TextAceptar)) {
								Debug.Log ("Salir de APP ..... ");
								Application.Quit ();
						}
						
						if (GUI.Button (new Rect (Screen.width / 7.62f, Screen.height / 9.6f, Screen.width / 9.41f, Screen.height / 6f), TextCancelar)) {
							Debug.Log ("Cancelar ..... ");
								EfectoBlur.SetActive(false);
								salir=false;
						}
						
			
				GUI.EndGroup ();
						
				}


		if (!foto) {
			
				
				// x2 and y2 serve as the group's width and height; at 800×480, x1=10 and x2=100,
				// so the buttons are ancho=90 wide.
				x1 = Screen.width / 80f;
				y1 = Screen.height / 48f;
				x2 = Screen.width / 8f;
				y2 = Screen.height / 2f;


				//EFECTOS---------------------
				GUI.BeginGroup (new Rect (x1, y1, x2, y2));
				ancho = x2 - x1;
				alto = y2 - y1;

			        

				if (GUI.Button (new Rect (0, 0, ancho, alto / 4), TextLluvia)) {
						if (option == 1) {
								Debug.Log ("----------OPTION LLUVIA: " + option);

								trueno = -1;
								GameObject.FindGameObjectWithTag ("Nieve").SendMessage ("Apagar");
								GameObject.FindGameObjectWithTag ("NubeElectrica").SendMessage ("Apagar");
								GameObject.FindGameObjectWithTag ("Lluvia").SendMessage ("Animacion");
						}
				}
				// Offsets alto/3.43 and alto/1.71 put the buttons at about 0.29 and 0.58 of the
				// panel height, each alto/4 tall.
				if (GUI.Button (new Rect (0, alto / 3.43f, ancho, alto / 4), TextRayo)) {
						if (option == 1) {
								Debug.Log ("----------OPTION RAYOS: " + option);

								GameObject.FindGameObjectWithTag ("Lluvia").SendMessage ("Apagar");
								GameObject.FindGameObjectWithTag ("Nieve").SendMessage ("Apagar");
								GameObject.FindGameObjectWithTag ("NubeElectrica").SendMessage ("Animacion");
								// Only lightning flips trueno; the rain and snow buttons force it
								// back to -1.
								trueno *= -1;

						}
				}
				if (GUI.Button (new Rect (0, alto / 1.71f, ancho, alto / 4), TextNieve)) {
						if (option == 1) {
								Debug.Log ("----------OPTION NIEVE: " + option);

								trueno = -1;
								GameObject.FindGameObjectWithTag ("Lluvia").SendMessage ("Apagar");
								GameObject.FindGameObjectWithTag ("NubeElectrica").SendMessage ("Apagar");
								GameObject.FindGameObjectWithTag ("Nieve").SendMessage ("Animacion");
						}
				}

				GUI.EndGroup ();


				//RELAMPAGO
				if (GUI.Button(new Rect(Screen.width / 5.3f, 0, Screen.width / 1.45f, Screen.height / 1.17f), string.Empty, ButtonEstilo)) {
				if (trueno == 1) {
								GameObject.FindGameObjectWithTag ("Rayo").SendMessage ("Animacion");
						}
				}


				//CAMARA -----------------

				if (GUI.Button (new Rect (Screen.width / 80, Screen.height / 1.2f, Screen.width / 8.8f, Screen.height / 6f), TextCambio, TextBoton)) {
				
						// The device is stopped before Init with the other direction and then
						// started again; camFront records which direction is active.
						if (camFront == false) {
								CameraDevice.Instance.Stop ();
								CameraDevice.Instance.Init (CameraDevice.CameraDirection.CAMERA_FRONT);
								CameraDevice.Instance.Start ();
								camFront = true;
						} else {
								CameraDevice.Instance.Stop ();
								CameraDevice.Instance.Init (CameraDevice.CameraDirection.CAMERA_BACK);
								CameraDevice.Instance.Start ();
								camFront = false;
						}
				}

				//---------------------------------------
				//SNAPSHOT -----------------
				if (GUI.Button (new Rect (Screen.width / 2.28f, Screen.height / 1.2f, Screen.width / 8f, Screen.height / 6f), TextShot)) {
			Debug.Log("Tomo FOTO");
			// Setting foto hides the controls from the next OnGUI call; the capture itself waits
			// 0.5 s.
			foto=true;
					Invoke ("SnapShot", 0.5f);
				}
				//-------------



				//ZOOM CONTROLES---------------------------

				if (GUI.RepeatButton (new Rect (Screen.width / 80f, Screen.height / 2f, Screen.width / 10f, Screen.height / 6.85f), TextZoomMas, TextBoton)) {
			GameObject target=GameObject.Find("ImageTarget");
						// The limit is checked before adding, so a sum can end up one step past
						// 700 or 450.
						if (option == 1 && zoomSize1 <= 700) {
				if(target.tag=="Target 1" || target.tag=="Target 2")
				{
								zoom = 50.0f * Time.deltaTime;
								zoomSize1 += zoom;
								target.transform.localScale += new Vector3 (zoom, zoom, zoom);
								Debug.Log ("Zoom Mas Target 1, 2");
				}
						}

			if (option == 1 && zoomSize2 <= 450)
			{
				if(target.tag=="Target 3" || target.tag=="Target 4" || target.tag=="Target 5")
				{
					zoom = 50.0f * Time.deltaTime;
					zoomSize2 += zoom;
					target.transform.localScale += new Vector3(zoom, zoom , zoom);
					Debug.Log("Zoom Mas Target 3, 4, 5");
				}
			}
				
				}

				if (GUI.RepeatButton (new Rect (Screen.width / 80f, Screen.height / 1.5f, Screen.width / 10f, Screen.height / 6.85f), TextZoomMenos, TextBoton)) {
			
			GameObject target=GameObject.Find("ImageTarget");
			// Likewise the lower limits 100 and 50 are checked before subtracting, so a sum can
			// end one step below them.
			if (option == 1 && zoomSize1 >= 100){
				if(target.tag=="Target 1" || target.tag=="Target 2")
				{
					zoom = 50.0f * Time.deltaTime;
					zoomSize1 -= zoom;
					target.transform.localScale -= new Vector3(zoom, zoom , zoom);
					Debug.Log("Zoom Menos Target 1, 2");
				}
			}
			
			if (option == 1 && zoomSize2 >= 50)
			{
				if(target.tag=="Target 3" || target.tag=="Target 4" || target.tag=="Target 5")
				{
					zoom = 50.0f * Time.deltaTime;
					zoomSize2 -= zoom;
					target.transform.localScale -= new Vector3(zoom, zoom , zoom);
					Debug.Log("Zoom Menos Target 3, 4, 5");
				}
			}
			
			Debug.Log("Zoom Menos");
		}



				//ILUMINACION
				GUI.BeginGroup (new Rect (Screen.width / 1.08f, 0, Screen.width / 16f, Screen.height), string.Empty);
				GUI.Label (new Rect (0, 0, Screen.width / 16f, Screen.height / 9.6f), TextSol);
				// The top value is 1 and the bottom value 0, so dragging up brightens the light.
				vSliderValue = GUI.VerticalSlider (new Rect (Screen.width / 80, Screen.height / 9.6f, Screen.width / 20f, Screen.height / 1.26f), vSliderValue, 1.0f, 0.0f);
				sol.intensity = vSliderValue;
				// Maps slider 0..1 to cloud value 0.5..1, e.g. slider 0.4 gives 0.7; it is passed
				// as a float, the type Nubes.cambioMaterial takes.
				GameObject.FindGameObjectWithTag ("Nube").SendMessage ("cambioMaterial", vSliderValue / 2 + 0.5f);
				// The Sol-tagged object gets the raw 0..1 slider value.
				GameObject.FindGameObjectWithTag ("Sol").SendMessage ("Traslacion", vSliderValue);
				GUI.Label (new Rect (0, Screen.height / 1.12f, Screen.width / 16f, Screen.height / 9.6f), TextLuna);

				GUI.EndGroup ();
		
		}

	}


			
}

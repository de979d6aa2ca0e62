/*
 * Switches a rain particle effect and its sound on and off. Start leaves the particle system
 * playing with emission off. Animacion flips emission according to estadoLluvia and asks the
 * object tagged MainCamera to start or stop the rain sound. Apagar forces the off state whatever
 * the flag holds.
 */
using UnityEngine;

public class EfectoLluvia : MonoBehaviour
{
		public bool estadoLluvia;

		void Start ()
		{
				// Play runs once here, so the toggles below only need to switch enableEmission;
				// emission off keeps anything from showing yet.
				gameObject.particleSystem.Play ();//Reproducir Animacion
				gameObject.particleSystem.enableEmission = false; //Apagar Animacion
				estadoLluvia = false;
		}

		void Update ()
		{

		}

		void Animacion ()
		{
				if (!estadoLluvia) {
						gameObject.particleSystem.Play ();
						gameObject.particleSystem.enableEmission = true; //Animar
						GameObject.FindGameObjectWithTag ("MainCamera").SendMessage ("sonidoLluvia");
			
						estadoLluvia = true;
				} else {
						GameObject.FindGameObjectWithTag ("MainCamera").SendMessage ("stopSonido");
						gameObject.particleSystem.enableEmission = false; //Apagar
						estadoLluvia = false;
				}
		}

		void Apagar ()
		{
				gameObject.particleSystem.enableEmission = false; //Apagar
				estadoLluvia = false;
				GameObject.FindGameObjectWithTag ("MainCamera").SendMessage ("stopSonido");
		}
}

/*
 * Switches a snow particle effect and its sound on and off. Start leaves the particle system
 * playing with emission off. Animacion flips emission according to estadoNieve and asks the object
 * tagged MainCamera to start or stop the snow sound. Apagar forces the off state whatever the flag
 * holds.
 */
using UnityEngine;

public class EfectoNieve : MonoBehaviour
{
		public bool estadoNieve;

		void Start ()
		{

				// Play runs once here, so later toggles only switch enableEmission; emission off
				// keeps it hidden.
				gameObject.particleSystem.Play ();//Reproducir Animacion
				gameObject.particleSystem.enableEmission = false; //Apagar Animacion
				estadoNieve = false;
		}

		void Update ()
		{

		}

		void Animacion ()
		{
				if (!estadoNieve) {
						gameObject.particleSystem.Play ();
						gameObject.particleSystem.enableEmission = true; //Animar
						GameObject.FindGameObjectWithTag ("MainCamera").SendMessage ("sonidoNieve");
						estadoNieve = true;
				} else {
						GameObject.FindGameObjectWithTag ("MainCamera").SendMessage ("stopSonido");
						gameObject.particleSystem.enableEmission = false; //Apagar
						estadoNieve = false;
				}
		}

		void Apagar ()
		{
				gameObject.particleSystem.enableEmission = false; //Apagar
				estadoNieve = false;
				GameObject.FindGameObjectWithTag ("MainCamera").SendMessage ("stopSonido");
		}
}

/*
 * Toggles a storm-cloud particle effect. Turning it on sends Apagar to the object tagged Nube and
 * starts the storm sound on the MainCamera-tagged object. Turning it off sends Iniciar back and
 * stops the sound. Start only turns emission off and does not call Play. Apagar forces the off
 * path whatever estadoNubeElectrica holds.
 */
using UnityEngine;

public class NubesElectricas : MonoBehaviour
{
		bool estadoNubeElectrica;
	
		void Start ()
		{
				gameObject.particleSystem.enableEmission = false; //Apagar Animacion
		}

		void Update ()
		{
		}

		void Animacion ()
		{
		
				if (!estadoNubeElectrica) {
						GameObject.FindGameObjectWithTag ("Nube").SendMessage ("Apagar");
						gameObject.particleSystem.enableEmission = true;
						GameObject.FindGameObjectWithTag ("MainCamera").SendMessage ("sonidoTormenta");
						estadoNubeElectrica = true;
				} else {
						GameObject.FindGameObjectWithTag ("Nube").SendMessage ("Iniciar");
						GameObject.FindGameObjectWithTag ("MainCamera").SendMessage ("stopSonido");
						gameObject.particleSystem.enableEmission = false; //Apagar Animacion
						estadoNubeElectrica = false;
				}
		}

		void Apagar(){
		GameObject.FindGameObjectWithTag("Nube").SendMessage("Iniciar");
		gameObject.particleSystem.enableEmission=false;
		estadoNubeElectrica=false;
		GameObject.FindGameObjectWithTag ("MainCamera").SendMessage ("stopSonido");
		}
}

/*
 * Plays at most one clip on its AudioSource. Each sonido method stops the current sound, swaps in
 * its own clip and plays it. stopSonido stops playback and clears the clip. The effect scripts
 * send these method names to the object tagged MainCamera.
 */
using UnityEngine;

public class Sonidos : MonoBehaviour
{
		public AudioClip soundLluvia;
		public AudioClip soundNieve;
		public AudioClip soundTormenta;

		void Start ()
		{
	
		}

		void Update ()
		{
	
		}

		void stopSonido ()
		{
				audio.Stop ();
				audio.clip = null;
		}

		void sonidoLluvia ()
		{
				audio.Stop ();
				audio.clip = soundLluvia;
				audio.Play ();
		}

		void sonidoNieve ()
		{
				audio.Stop ();
				audio.clip = soundNieve;
				audio.Play ();
		}

		void sonidoTormenta ()
		{
				audio.Stop ();
				audio.clip = soundTormenta;
				audio.Play ();
		}

}

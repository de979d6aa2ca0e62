/*
 * Draws one lightning flash. Animacion plays the thunder clip and freezes the objects tagged
 * RayoIni and RayoFin. It then calls AnimarRayo every 0.05 s to redraw the line between ini and
 * fin with random widths. Once more than 0.5 s has passed, the repeat is cancelled, the line is
 * collapsed to zero width and the endpoints are released.
 */
using UnityEngine;

public class Rayo : MonoBehaviour
{
		public AudioClip soundTrueno;
		public Transform ini;
		public Transform fin;
		private int numini;
		private int numfin;
		private float timeini;
		private float timefin;
		private float total;
		
		private LineRenderer LaserLine;
	
		void Start ()
		{
				LaserLine = GetComponent<LineRenderer>();
		}

		void Update ()
		{
				
		}
		
		void Animacion(){
				audio.Stop ();
				audio.clip = soundTrueno;
				audio.Play ();
				
				GameObject.FindGameObjectWithTag("RayoIni").SendMessage("Detener");
				GameObject.FindGameObjectWithTag("RayoFin").SendMessage("Detener");
				
				timeini=Time.time;
				InvokeRepeating("AnimarRayo",0.0f,0.05f);
		}
		
		void AnimarRayo(){
				// The int ranges exclude the maximum: the start width is 10..49 and the end width
				// -70..69.
				numini=Random.Range(10,50);
				numfin=Random.Range(-70,70);
				LaserLine.SetWidth(numini,numfin);
				
				LaserLine.SetPosition(0, ini.position);
				LaserLine.SetPosition(1, fin.position);
				
				timefin=Time.time;
				total= timefin-timeini;
				
				// The compare uses the time since Animacion, so a flash lasts roughly eleven
				// ticks.
				if(total>0.5)
				{
						CancelInvoke("AnimarRayo");
						LaserLine.SetWidth(0,0);
						
						GameObject.FindGameObjectWithTag("RayoIni").SendMessage("Iniciar");
						GameObject.FindGameObjectWithTag("RayoFin").SendMessage("Iniciar");
				}
		}

		void Apagar ()
		{
				audio.clip = null;
				audio.Stop ();
		}

}

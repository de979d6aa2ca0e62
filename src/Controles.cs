using UnityEngine;

public class Controles : MonoBehaviour {
	
	public AudioClip soundLluvia;
	public AudioClip soundNieve;
	private bool playLluvia;
	private bool playNieve;
	
	// Use this for initialization
	void Start () {
		playLluvia=false;
		playNieve=false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	//Activar el sonido de la lluvia
	void sonidoLluvia(bool estadoLluvia)
	{
		// This plays only after a stop has armed playLluvia, so repeated true calls do not restart
		// the clip. Start leaves it unarmed.
		if (estadoLluvia == true && playLluvia == true)
		{
			audio.clip=soundLluvia;
			audio.Play();
			playLluvia = false;
			Debug.Log("PLAY LLUVIA");
		}
		
		if (estadoLluvia == false && playLluvia == false)
		{
			// Both sounds share one AudioSource, so this also silences snow if its clip is
			// playing.
			audio.Stop();
			playLluvia = true;
			Debug.Log("STOP LLUVIA");
		}
	}
	
	//Activar el sonido de la nieve
	void sonidoNieve(bool estadoNieve)
	{
		if (estadoNieve == true && playNieve == true)
		{
			audio.clip=soundNieve;
			audio.Play();
			playNieve = false;
			Debug.Log("PLAY NIEVE");
		}
		
		if (estadoNieve == false && playNieve == false)
		{
			audio.Stop();
			playNieve = true;
			Debug.Log("STOP NIEVE");
		}
	}
}

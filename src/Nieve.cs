/*
 * Drives a snow particle effect from a GUI button that toggles only while nieveVisible is true.
 * estadoNieve is 1 for on and -1 for off, and it flips sign on each accepted press. Starting snow
 * resets rain through cambioLluvia and asks the MainCamera to play sonidoNieve. Stopping it sends
 * the stop. NieveEnabled and cambioNieve, received as messages, force snow off.
 */
using UnityEngine;

public class Nieve : MonoBehaviour {
	
	public Texture TextNieve;
	private float x;
	private float y;
	public int estadoNieve;
	public bool nieveVisible;
	private bool estadoSound;
	// Use this for initialization
	void Start () {
		particleSystem.Play();	
		particleSystem.enableEmission = false;	
		estadoNieve = -1;
		nieveVisible= false;
		estadoSound = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{
		x = Screen.width/48f;
		y = Screen.height/8f;
		// y doubles as the button height, so both are Screen.height/8; on 800x480 the button sits
		// at about (16.7, 60) and is 100 by 60.
		if(GUI.Button(new Rect(x,y,Screen.width/8,y),TextNieve))
		{
			if(nieveVisible==true)
				estadoNieve *= -1;
			Debug.Log(estadoNieve);
				
		}
		
		if(estadoNieve == 1 && nieveVisible==true)
			{
				particleSystem.enableEmission = true;
				if(estadoSound == false)
				{
					estadoSound = true;
					GameObject.FindGameObjectWithTag("Lluvia").SendMessage("cambioLluvia",true);
					GameObject.FindGameObjectWithTag("MainCamera").SendMessage("sonidoNieve",estadoSound);	
				}
			}
			
			if(estadoNieve == -1 && nieveVisible==true)
			{
				particleSystem.enableEmission = false;
				estadoSound = false;
				GameObject.FindGameObjectWithTag("MainCamera").SendMessage("sonidoNieve",estadoSound);	
			}
	}
	
	void NieveEnabled(bool enabled)
	{
		nieveVisible = enabled;
		if(enabled==false)
		{
			estadoNieve = -1;
			estadoSound = false;
			particleSystem.enableEmission = false;
			GameObject.FindGameObjectWithTag("MainCamera").SendMessage("sonidoNieve",estadoSound);	
		}
	}
	
	void cambioNieve(bool desactivar)
	{
		
		nieveVisible = true;
		estadoNieve = -1;
		estadoSound = false;
		particleSystem.enableEmission = false;
		GameObject.FindGameObjectWithTag("MainCamera").SendMessage("sonidoNieve",estadoSound);	
	}
	
}

/*
 * Drives a rain particle effect from an on-screen GUI button that toggles only while lluviaVisible
 * is true. estadoLluvia is 1 for on and -1 for off, and it flips sign on each accepted press.
 * Turning rain on resets the snow object via cambioNieve and tells the MainCamera's sonidoLluvia
 * to play. Turning it off sends the stop. LluviaEnabled and cambioLluvia arrive as messages from
 * other objects and force rain off.
 */
using UnityEngine;

public class Lluvia : MonoBehaviour {
	
	public Texture TextLluvia;
	private float x;
	private float y;
	public int estadoLluvia;
	public bool lluviaVisible;
	private bool estadoSound;
	// Use this for initialization
	void Start () {
		particleSystem.Play();	
		particleSystem.enableEmission = false;
		estadoLluvia = -1;
		lluviaVisible = false;
		estadoSound=false;
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void OnGUI()
	{
		x=Screen.width/48f;
		y=Screen.height/80f;
		if(GUI.Button(new Rect(x,y,Screen.width/8,Screen.height/10),TextLluvia))
		{	
			if(lluviaVisible==true)
				estadoLluvia *= -1;
			Debug.Log(estadoLluvia);
							
		}
		
		
		if(estadoLluvia == 1 && lluviaVisible==true)
			{
				particleSystem.enableEmission = true;
				// estadoSound makes the start messages go out once per activation instead of on
				// every OnGUI call.
				if(estadoSound == false)
				{
					estadoSound = true;
					GameObject.FindGameObjectWithTag("Nieve").SendMessage("cambioNieve",true);
					GameObject.FindGameObjectWithTag("MainCamera").SendMessage("sonidoLluvia",estadoSound);	
				}
			}
			
			if(estadoLluvia == -1 && lluviaVisible==true)
			{
				particleSystem.enableEmission = false;
				estadoSound = false;
				GameObject.FindGameObjectWithTag("MainCamera").SendMessage("sonidoLluvia",estadoSound);	
			}
		
	}
	
	
	void LluviaEnabled(bool enabled)
	{
		lluviaVisible=enabled;
		if(enabled==false)
		{
			estadoLluvia = -1;
			estadoSound = false;
			particleSystem.enableEmission = false;
			GameObject.FindGameObjectWithTag("MainCamera").SendMessage("sonidoLluvia",estadoSound);	
		}
	}
	
	void cambioLluvia(bool desactivar)
	{
		lluviaVisible=true;
		estadoLluvia = -1;
		estadoSound = false;
		particleSystem.enableEmission = false;
		GameObject.FindGameObjectWithTag("MainCamera").SendMessage("sonidoLluvia",estadoSound);	
	}
	
}

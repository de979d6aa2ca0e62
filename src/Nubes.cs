using UnityEngine;

public class Nubes : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void cambioMaterial(float color)
	{
		// Only the alpha comes from the argument; Color components range from 0 to 1.
		GetComponent<ParticleSystem>().startColor = new Color(1,1,1,color);
	}
	
	void Apagar()
	{
		gameObject.particleSystem.enableEmission = false;
	}
	
	void Iniciar()
	{
		gameObject.particleSystem.enableEmission = true;
	}
}

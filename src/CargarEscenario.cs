using UnityEngine;

public class CargarEscenario : MonoBehaviour {

	public Transform escenario;
	
	// Use this for initialization
	void Start () {
		Instantiate(escenario,transform.position,transform.rotation);
		
	}
	
	// Update is called once per frame
	void Update () {
		// GetKeyDown is true only on the frame the key goes down, so each press of A spawns one copy.
		if(Input.GetKeyDown(KeyCode.A))
		{
			Instantiate(escenario,transform.position,transform.rotation);	
		}
	}
}

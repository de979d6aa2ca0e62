using UnityEngine;

public class CargarEscenario : MonoBehaviour {

	public Transform escenario;
	
	// Use this for initialization
	void Start () {
		Instantiate(escenario,transform.transform.position,transform.transform.rotation);
		
	}
	
	// Update is called once per frame
	void Update () {
		// GetKey is true on every frame the key is held, so holding A spawns one copy per frame.
		if(Input.GetKey(KeyCode.A))
		{
			Instantiate(escenario,transform.transform.position,transform.transform.rotation);	
		}
	}
}

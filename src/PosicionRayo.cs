/*
 * While estado is set, each frame jumps the object to a random x and z and keeps its y; Detener
 * freezes it and Iniciar resumes.
 */
using UnityEngine;

public class PosicionRayo : MonoBehaviour
{
private bool estado;
private float x;
private float y;
private float z;
		void Start ()
		{
				estado=true;
		}

		void Update ()
		{
				if (estado) {
						// The int overload excludes the maximum, so x falls in -100..99 and z in
						// -260..-91.
						x = Random.Range (-100, 100);
						y = transform.position.y;
						z = Random.Range (-260, -90);
						transform.position = new Vector3 (x, y, z);
				}
		}
	
    void Detener(){
		estado=false;
	}
	
	void Iniciar(){
	estado=true;
	}
}

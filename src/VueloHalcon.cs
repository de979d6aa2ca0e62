/*
 * Turns the object about its local negative y axis at velRot degrees per second.
 */
using UnityEngine;

public class VueloHalcon : MonoBehaviour
{
	public float velRot;

		void Start ()
		{

		}

		void Update ()
		{
		transform.Rotate (Vector3.down * velRot * Time.deltaTime);
		}
}

/*
 * Logs "Target 2" on every frame while the component is enabled.
 */
using UnityEngine;

public class Target_2 : MonoBehaviour
{
		void Start ()
		{
	
		}

		void Update ()
		{
				Debug.Log ("Target 2");
		}
}

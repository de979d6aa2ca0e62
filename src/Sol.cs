/*
 * Update keeps the sun facing objetivo and then tilts it 90° about x. Traslacion maps the slider
 * to height: slider 0.4 gives y=10, so the sun sits at 30. Below y=-40, which is a slider under
 * about 0.067, its scale is zeroed.
 */
using UnityEngine;

public class Sol : MonoBehaviour
{
		public Transform objetivo;
		public float y;
	
		void Start ()
		{
	
		}

		void Update ()
		{
				transform.LookAt (objetivo);
				transform.Rotate (new Vector3 (90, 0, 0));
		}

		void Traslacion (float slider)
		{	
				y = slider * 150 - 50;
		
				if (y < -40)
						transform.localScale = new Vector3 (0, 0, 0);
				else
						transform.localScale = new Vector3 (15, 15, 15);

				transform.position = new Vector3 (transform.position.x, y + 20, transform.position.z);
		}
}

/*
 * Draws a vertical light slider near the right edge on each OnGUI call. Its value sets
 * sol.intensity and is sent to the Nube-tagged object mapped to 0.5..1, the same mapping GUIscreen
 * uses.
 */
using UnityEngine;

public class opciones : MonoBehaviour
{
		public Light sol;
		public Material nube;
		Color color;
		float gradoColor;

		float x1;
		float y1;
		float x2;
		float y2;

		private float vSliderValue = 1.0f;

		void Start ()
		{

		}

		void Update ()
		{

		}

		void OnGUI ()
		{

				x1 = Screen.width / 1.05f;
				y1 = Screen.height / 8f;
				x2 = Screen.width;
				y2 = Screen.height / 1.3f;

				// The top value is 1, so the top of the slider gives full intensity.
				vSliderValue = GUI.VerticalSlider (new Rect (x1, y1, x2, y2), vSliderValue, 1.0F, 0.0F);
				sol.intensity = vSliderValue;
				GameObject.FindGameObjectWithTag ("Nube").SendMessage ("cambioMaterial", vSliderValue / 2 + 0.5f);
		}	
}

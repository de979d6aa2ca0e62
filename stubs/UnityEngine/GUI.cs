// Stand-in for the Unity engine (not Unity): immediate-mode GUI with real hit-testing of the
// host's finger. It draws nothing; the controls of the last frame are kept for the host to show.
using System.Collections.Generic;

namespace UnityEngine
{
	public record Control(string Tipo, Rect Rect, string Texto);

	public static class GUI
	{
		internal static float dedoX, dedoY;
		internal static bool toque, sostenido, usado;
		internal static List<Control> dibujados = new List<Control>();
		static float origenX, origenY;
		static readonly Stack<(float, float)> grupos = new Stack<(float, float)>();

		static Rect EnPantalla(Rect r) => new Rect(r.x + origenX, r.y + origenY, r.width, r.height);

		static Rect Dibujar(string tipo, Rect r, string texto)
		{
			Rect enPantalla = EnPantalla(r);
			dibujados.Add(new Control(tipo, enPantalla, texto));
			return enPantalla;
		}

		// Only the first button drawn under a finger in a frame is pressed; a held finger presses
		// repeat buttons only.
		static bool Pulsar(string tipo, Rect r, string texto, bool repetir)
		{
			Rect enPantalla = Dibujar(tipo, r, texto);
			if (usado || !(toque || repetir && sostenido) || !enPantalla.Contiene(dedoX, dedoY))
				return false;
			return usado = true;
		}

		public static bool Button(Rect position, Texture image) => Pulsar("Button", position, image?.name, false);

		public static bool Button(Rect position, Texture image, GUIStyle style) => Button(position, image);

		public static bool Button(Rect position, string text, GUIStyle style) => Pulsar("Button", position, text, false);

		public static bool RepeatButton(Rect position, Texture image, GUIStyle style) => Pulsar("RepeatButton", position, image?.name, true);

		public static void Label(Rect position, string text, GUIStyle style) => Dibujar("Label", position, text);

		public static void Label(Rect position, Texture image) => Dibujar("Label", position, image?.name);

		public static void Box(Rect position, string text, GUIStyle style) => Dibujar("Box", position, text);

		public static void BeginGroup(Rect position)
		{
			grupos.Push((origenX, origenY));
			origenX += position.x;
			origenY += position.y;
		}

		public static void BeginGroup(Rect position, string text) => BeginGroup(position);

		public static void EndGroup() => (origenX, origenY) = grupos.Pop();

		// A held finger sets the value of its height: topValue at the top edge, bottomValue at the bottom.
		public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue)
		{
			Rect r = EnPantalla(position);
			if (sostenido && r.Contiene(dedoX, dedoY))
				value = topValue + (bottomValue - topValue) * (dedoY - r.y) / r.height;
			Dibujar("VerticalSlider", position, value.ToString("0.00"));
			return value;
		}
	}
}

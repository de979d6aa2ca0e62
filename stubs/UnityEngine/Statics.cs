// Stand-in for the Unity engine (not Unity): time, input, screen, log, random numbers and the
// application calls, fed and read by the host through Player.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum KeyCode { A, Escape }

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime => 0.02f;
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> teclas = new HashSet<KeyCode>();

		internal static readonly HashSet<KeyCode> pulsadas = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) => teclas.Contains(key);

		public static bool GetKeyDown(KeyCode key) => teclas.Contains(key) && pulsadas.Contains(key);
	}

	public static class Screen
	{
		public static int width => 960;
		public static int height => 800;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);

		public static void LogError(object message) => Console.WriteLine("ERROR: " + message);
	}

	public static class Random
	{
		static readonly System.Random azar = new System.Random();

		// The maximum is excluded, as in Unity's int version.
		public static int Range(int min, int max) => azar.Next(min, max);
	}

	public static class Application
	{
		// A blank 1x1 PNG: the stand-in renders nothing to capture.
		const string PngEnBlanco = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII=";

		public static void Quit()
		{
			Player.salir = true;
		}

		public static void CaptureScreenshot(string filename, int superSize)
		{
			File.WriteAllBytes(filename, Convert.FromBase64String(PngEnBlanco));
		}
	}
}

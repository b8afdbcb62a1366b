// Stands in for the Unity engine: its value types, attributes and small static services.
using System;

namespace UnityEngine
{
	public class ExecuteInEditMode : Attribute { }

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b) : this(r, g, b, 1f) { }
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Screen
	{
		/// <summary>
		/// Plain fields that start at 800 by 480 and can be set by tests; in Unity, Screen.width
		/// and height are read-only and give the real window size.
		/// </summary>
		public static int width = 800;
		public static int height = 480;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
	}

	public static class Mathf
	{
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class Application
	{
		public static void LoadLevel(int index)
		{
			Console.WriteLine("LoadLevel " + index);
			Engine.pendingLevel = index;
		}

		/// <summary>
		/// Only prints the address here; Unity opens it in the system browser.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }

		// Unity writes PlayerPrefs when the game quits.
		public static void Quit()
		{
			Console.WriteLine("Quit: the game quits");
			PlayerPrefs.Save();
			Engine.quit = true;
		}
	}
}

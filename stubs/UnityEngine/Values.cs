// A stand-in for the Unity engine: values, settings and the calls that draw or log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float Distance(Vector3 a, Vector3 b) =>
			(float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color gray => new Color(0.5f, 0.5f, 0.5f, 1);
	}

	/// <summary>Nothing is drawn, so a rectangle keeps nothing.</summary>
	public struct Rect
	{
		public Rect(float x, float y, float width, float height)
		{
		}
	}

	public static class Mathf
	{
		public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
	}

	/// <summary>Kept in memory; a key never set reads 0.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static void SetInt(string key, int value) => ints[key] = value;

		public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
	}

	public enum QualityLevel
	{
		Fast = 1,
		Good = 3,
		Fantastic = 5
	}

	public static class QualitySettings
	{
		public static QualityLevel currentLevel;
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
	}

	/// <summary>Keeps the colour set; DrawTexture shows nothing.</summary>
	public static class GUI
	{
		public static Color color;

		public static void DrawTexture(Rect position, Texture image)
		{
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}

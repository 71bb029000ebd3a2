/*
 * Stand-in for the Unity engine, which can't be had here: its value types, input, GUI, stored
 * preferences and logging, as far as the game's scripts use them. The screen is 320 x 480 pixels.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero => new Vector2(0, 0);
		public Vector2 normalized => this * (1 / MathF.Sqrt(x * x + y * y));

		public static Vector2 operator -(Vector2 v) => new Vector2(-v.x, -v.y);
		public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

		public override string ToString() => "(" + x + ", " + y + ")";
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	// GUI rectangles count y from the top of the screen.
	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point) => point.x >= x && point.x <= x + width && point.y >= y && point.y <= y + height;

		public override string ToString() => "(" + x + ", " + y + ", " + width + ", " + height + ")";
	}

	public static class Screen
	{
		public static int width => 320;
		public static int height => 480;
	}

	// 60 frames a second of scaled time.
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime => timeScale / 60;
	}

	public static class Application
	{
		public static int loadedLevel;

		public static void LoadLevel(int index) => Engine.pendingLevel = index;
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	// Set by the start: the pointer in pixels from the bottom left, and a click in this frame.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mousePresent;
		public static bool clicked;
		public static Touch[] touches = new Touch[0];

		public static int touchCount => touches.Length;

		public static Touch GetTouch(int index) => touches[index];
		public static bool GetMouseButtonDown(int button) => button == 0 && clicked;
		public static bool GetMouseButtonUp(int button) => button == 0 && clicked;
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin
	{
		public GUIStyle button = new GUIStyle();
		public GUIStyle label = new GUIStyle();
	}

	// Keeps what was drawn in the frame, for the start to show.
	public static class GUI
	{
		public static GUISkin skin;
		public static readonly List<string> drawn = new List<string>();

		public static void Label(Rect position, string text) => drawn.Add("label \"" + text + "\" at " + position);

		public static bool Button(Rect position, string text)
		{
			drawn.Add("button \"" + text + "\" at " + position);
			return Input.clicked && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	// Kept in memory; read from a file in the working folder at the start, written back by Save.
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static readonly Dictionary<string, int> values = File.Exists(FileName)
			? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key) => values.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => values[key] = value;
		public static void Save() => File.WriteAllLines(FileName, values.Select(p => p.Key + "=" + p.Value));
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogWarning(object message) => Console.WriteLine("warning: " + message);
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		public static float value => (float)generator.NextDouble();
	}
}

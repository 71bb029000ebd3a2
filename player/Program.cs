/*
 * The start: does the part of Unity's player that runs the game. It hands the scene builder to the
 * engine stand-in, loads level 0 and runs the typed commands until standard input ends, then saves
 * the PlayerPrefs.
 */
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	const string Usage = "commands: frames [N] | click X Y | touch X Y | hit A B | show";

	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				Run(line);
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
			{
				Console.WriteLine(Usage);
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
			}
		}
		PlayerPrefs.Save();
	}

	public static void Start()
	{
		Engine.BuildScene = Scenes.Build;
		Engine.LoadLevel(0);
	}

	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault())
		{
			case "frames":
				for (int frame = words.Length > 1 ? int.Parse(words[1]) : 1; frame > 0; frame--)
				{
					Engine.Frame();
				}
				break;
			case "click":
				Click(float.Parse(words[1]), float.Parse(words[2]));
				break;
			case "touch":
				Tap(float.Parse(words[1]), float.Parse(words[2]));
				break;
			case "hit":
				Engine.Hit(words[1], words[2]);
				break;
			case "show":
				Show();
				break;
			default:
				Console.WriteLine(Usage);
				break;
		}
	}

	// One frame in which the left button is pressed and released at a screen pixel.
	static void Click(float x, float y)
	{
		Input.mousePresent = true;
		Input.mousePosition = new Vector3(x, y, 0);
		Input.clicked = true;
		Engine.Frame();
		Input.clicked = false;
	}

	// One frame with touch 0 Began at a screen pixel, then one with it Ended.
	static void Tap(float x, float y)
	{
		Input.mousePresent = false;
		foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Ended })
		{
			Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = phase } };
			Engine.Frame();
		}
		Input.touches = new Touch[0];
	}

	static void Show()
	{
		Console.WriteLine("level " + Application.loadedLevel + ", timeScale " + Time.timeScale);
		foreach (GameObject o in Engine.objects)
		{
			string line = "  " + o.name + " at " + (Vector2)o.transform.position;
			Rigidbody2D body = o.rigidbody2D;
			if (body != null)
			{
				line += ", velocity " + body.velocity + ", gravity " + body.gravityScale;
			}
			GUIText text = o.GetComponent<GUIText>();
			if (text != null)
			{
				line += ", text \"" + text.text?.Replace("\n", "\\n") + "\" at " + text.pixelOffset + ", font " + text.fontSize;
			}
			Console.WriteLine(line);
		}
		GUI.drawn.ForEach(Console.WriteLine);
	}
}

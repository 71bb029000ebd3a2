/*
 * Runs the game as the start joins it: the start's scene builder, the real scripts, input as the
 * start's commands give it and dialog answers as input lines. The engine's state is static, so the
 * tests run one at a time.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
	protected readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		System.Console.SetOut(output);
		System.Console.SetIn(new StringReader(""));
		Program.Start();
	}

	protected static void Level(int level) => Engine.LoadLevel(level);

	protected static void Run(params string[] commands) => commands.ToList().ForEach(Program.Run);

	protected static void Answer(params string[] lines) => System.Console.SetIn(new StringReader(string.Join("\n", lines) + "\n"));

	protected static int Count(string name) => Engine.objects.Count(o => o.name == name);

	protected static T Script<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	// Fires a bullet straight up and reports that it hit an enemy.
	protected static void Kill() => Run("click 160 432", "hit bullet enemy");

	// Level 2 until the first enemy lands on the ground.
	protected static void GameOver()
	{
		Level(2);
		Run("frames 43", "hit enemy ground");
	}

	// Runs the start in its own process, in the given working folder, on the given input.
	protected static string Play(string folder, string input)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", typeof(Program).Assembly.Location)
		{
			WorkingDirectory = folder, RedirectStandardInput = true, RedirectStandardOutput = true
		};
		using Process player = Process.Start(start);
		player.StandardInput.Write(input);
		player.StandardInput.Close();
		string printed = player.StandardOutput.ReadToEnd();
		player.WaitForExit();
		return printed;
	}
}

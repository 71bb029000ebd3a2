/*
 * Stand-in for the Facebook SDK for Unity, a sign-in and sharing service that can't be had here.
 * Each dialog opens on the next frame, hides the game while it is open, prints what it shows and
 * takes the person's answer from the next line of standard input.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook
{
	public delegate void InitDelegate();

	public delegate void HideUnityDelegate(bool isGameShown);
}

public delegate void FacebookDelegate(FBResult result);

public class FBResult
{
	public FBResult(string text)
	{
		Text = text;
	}

	public string Text { get; }
}

public static class FB
{
	const string Cancelled = "{\"cancelled\":true}";
	static Facebook.HideUnityDelegate hideUnity;
	static int lastId;

	public static bool IsInitialized { get; private set; }
	public static bool IsLoggedIn { get; private set; }
	public static string UserId { get; private set; }

	public static void Init(Facebook.InitDelegate onInitComplete, Facebook.HideUnityDelegate onHideUnity)
	{
		IsInitialized = true;
		hideUnity = onHideUnity;
		Console.WriteLine("Facebook initialised");
		onInitComplete();
	}

	public static void Login(string scope, FacebookDelegate callback) =>
		Dialog("Facebook login for " + scope + ": a user id logs in, an empty line cancels", answer =>
		{
			IsLoggedIn = answer != "";
			UserId = answer;
			callback(new FBResult(IsLoggedIn ? "{\"user_id\":\"" + answer + "\"}" : Cancelled));
		});

	/// <summary>
	/// The real SDK passes to, filters, excludeIds, maxRecipients, data and title on to its request
	/// dialog; this stub ignores them and shows only the message.
	/// </summary>
	public static void AppRequest(string message, string[] to, List<object> filters, string[] excludeIds,
		int? maxRecipients, string data, string title, FacebookDelegate callback) =>
		Dialog("Facebook app request \"" + message + "\": friend ids separated by commas send it, an empty line cancels",
			answer => callback(new FBResult(answer == "" ? Cancelled : "{\"request\":\"" + ++lastId + "\",\"to\":[\""
				+ string.Join("\",\"", answer.Split(',', StringSplitOptions.TrimEntries)) + "\"]}")));

	public static void Feed(string toId, string link, string linkCaption, string linkDescription, string linkName,
		string picture, string mediaSource, string actionName, string actionLink, string reference,
		Dictionary<string, string[]> properties, FacebookDelegate callback) =>
		Dialog("Facebook feed story\n  link: " + link + "\n  name: " + linkName + "\n  caption: " + linkCaption
			+ "\n  description: " + linkDescription + "\n  picture: " + picture + "\nany answer posts it, an empty line cancels",
			answer => callback(new FBResult(answer == "" ? Cancelled : "{\"id\":\"" + ++lastId + "\"}")));

	static void Dialog(string text, Action<string> answered) => Engine.NextFrame(() =>
	{
		hideUnity(false);
		Console.WriteLine(text);
		string answer = (Console.ReadLine() ?? "").Trim();
		hideUnity(true);
		answered(answer);
	});
}

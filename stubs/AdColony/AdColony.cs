/*
 * Stand-in for the AdColony SDK, a reward-video ad service that can't be had here. A video plays on
 * the next frame: it prints its zone and takes from the next line of standard input whether the
 * person watched it to the end ("y") or not (anything else).
 */
using System;
using UnityEngine;

public static class AdColony
{
	public delegate void VideoFinishedDelegate(bool adWasShown);

	public delegate void V4VCResultDelegate(bool success, string name, int amount);

	public static VideoFinishedDelegate OnVideoFinished;
	public static V4VCResultDelegate OnV4VCResult;
	static bool configured;

	public static void Configure(string version, string appId, params string[] zoneIds) => configured = true;

	public static bool IsV4VCAvailable(string zoneId) => configured;

	public static void ShowV4VC(bool postPopup, string zoneId) => Play(zoneId);

	public static void OfferV4VC(bool postPopup, string zoneId) => Play(zoneId);

	static void Play(string zoneId) => Engine.NextFrame(() =>
	{
		Console.WriteLine("AdColony reward video of zone " + zoneId + ": watched to the end? (y/n)");
		bool watched = Console.ReadLine()?.Trim() == "y";
		OnVideoFinished(true);
		OnV4VCResult(watched, "reward", 1);
	});
}

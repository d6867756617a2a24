// Shared by the ad network stand-ins (Unity Ads, Chartboost, AdMob, AppLovin): no network is
// reached; each call that would show or hide an ad prints a line and is kept here in order.
using System;
using System.Collections.Generic;

public static class AdLog
{
	public static List<string> calls = new List<string>();

	public static void Add(string call)
	{
		Console.WriteLine("[ad] " + call);
		calls.Add(call);
	}
}

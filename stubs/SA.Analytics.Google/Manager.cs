// Stand-in of the Google Analytics plug-in SA.Analytics.Google (not its code): nothing is sent;
// each event hit is printed instead.
using System;

namespace SA.Analytics.Google
{
	public static class Manager
	{
		public static Client Client { get; } = new Client();

		public static void StartTracking() { }
	}

	public class Client
	{
		public void SendEventHit(string category, string action, string label, int value, bool nonInteraction) =>
			Console.WriteLine($"[analytics] {category} {action} {label} {value}");
	}
}

using System;
using System.Collections.Generic;

/// <summary>
/// Starts a scene, then reads one command a line from standard input and prints what changes on
/// screen.
/// </summary>
public static class Program {
	static readonly string[] scenes = { null, "opening", "level", "death", "credits" };

	public static int Main (string[] args) {
		int index = args.Length == 1 ? Array.IndexOf (scenes, args[0]) : -1;
		if (index < 1) {
			Console.Error.WriteLine ("usage: dotnet run --project example -- opening|level|death|credits");
			return 2;
		}
		Host host = new Host ();
		Print (host.Load (index));
		string line;
		while (host.running && (line = Console.ReadLine ()) != null)
			Print (host.Run (line));
		return 0;
	}

	static void Print (List<string> lines) {
		foreach (string line in lines)
			Console.WriteLine (line);
	}
}

// The program's start: builds the named scene (default "start") and plays it, taking one action a
// line from standard input (see Player.Do) until "quit", the end of input or Application.Quit.
using System;

public static class Program
{
	public static int Main (string[] args)
	{
		Player.Load (args.Length > 0 ? string.Join (" ", args) : "start");
		string line;
		while (!Player.Quit && (line = Console.ReadLine ()) != null) {
			string output = Player.Do (line);
			if (output.Length > 0) Console.WriteLine (output);
		}
		return 0;
	}
}

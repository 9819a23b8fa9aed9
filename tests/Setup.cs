using System;
using System.IO;
using Xunit;

// The engine and the game's statics are one process-wide scene: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Logs
{
	/// <summary>What the game writes to the console while the action runs.</summary>
	public static string Logged(Action action)
	{
		var log = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(log);
		try { action(); }
		finally { Console.SetOut(console); }
		return log.ToString();
	}
}

using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	/// <summary>
	/// Runs the program's start with the given actions and returns what it prints, one line each.
	/// </summary>
	internal static string[] Run(params string[] actions) {
		TextWriter output = Console.Out;
		StringWriter c = new StringWriter();
		Console.SetIn(new StringReader(string.Join("\n", actions)));
		Console.SetOut(c);
		try {
			Assert.Equal(0, Module1.Main(new string[0]));
		} finally {
			Console.SetOut(output);
		}
		return c.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
	}

	[Fact]
	public void SessionIsHeldByItsHandle() {
		Assert.Equal(new[] { "session: Stars.StarsSession" }, Run());
	}
}

using System;
using System.IO;
using System.Linq;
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
		Assert.Equal(new[] { "session: Stars.StarsSession", "foo: unknown" }, Run("foo"));
	}

	[Fact]
	public void TableKeysSkipHiddenRowsAndReturnClicksOpen() {
		Assert.Equal(new[] {
			"rows: 5",
			"key: row 0 a, open clicked 0",
			"key: row 2 c, open clicked 0",
			"key: row 4 e, open clicked 0",
			"key: row 4 e, open clicked 0",
			"key: row 2 c, open clicked 0",
			"key: row 2 c, open clicked 1",
		}, Run("rows tree a -b c -d e", "key Up", "key Down", "key Down", "key Down", "key Up", "key Return").Skip(1));
	}

	[Fact]
	public void SponsorCyclesNineImages() {
		string[] c = Run(Enumerable.Repeat("timer", 9).ToArray());
		Assert.Equal("timer: image 1 playing", c[1]);
		Assert.Equal("timer: image 0 playing", c[9]);
	}

	[Fact]
	public void StatLabelClickSelectsAndAccepts() {
		Assert.Equal("click: status 2 at 120,0 50x15 accepted", Run("click 0", "click 2")[2]);
	}

	[Fact]
	public void PageBoxSetsItsOwnFlagOnTheChosenPanel() {
		Assert.Equal(new[] {
			"check: 0000000000 0000000000 0000000000 0010000000 0000000000 0000000000",
			"check: 0000000000 0000000000 0000000000 0011000000 0000000000 0000000000",
			"check: 0000000000 0000000000 0000000000 0011000000 0000000000 0000000000",
		}, Run("page 1 1", "check 2", "check 3", "page 3 0", "check 4").Where(l => l.StartsWith("check")));
	}

	[Fact]
	public void GeneralTabResetsItsPathAndLimitKeepsItsItem() {
		Assert.Equal(new[] { "general: path ''", "select: l2", "close: settings closed" },
			Run("type general 20 C:\\tables", "general", "rows limit l1 l2", "select limit 1", "close").Skip(2).Where(l => !l.StartsWith("rows")));
	}

	[Theory]
	[InlineData("db", 36)]
	[InlineData("profile", 32)]
	[InlineData("score", 80)]
	public void DeleteRemovesTheSelectedRowOnce(string tab, int edit) {
		Assert.Equal(new[] { "delete: rows 2, fields ''", "delete: rows 2, fields 'again'" },
			Run($"rows {tab} x y z", $"type {tab} {edit} host", $"select {tab} 1", $"delete {tab}", $"type {tab} {edit} again", $"delete {tab}").Where(l => l.StartsWith("delete")));
	}

	[Fact]
	public void PostArgumentSizes() {
		string file = Path.GetTempFileName();
		File.WriteAllBytes(file, new byte[100]);
		Assert.Equal(new[] { "post: 6244 bytes, open handles 0", "post: 8192 bytes, open handles 0", "post: 6143 bytes, open handles 0" },
			Run("post f @" + file, "post user bob", "post f @/no/such/file").Skip(1));
		File.Delete(file);
	}

	[Fact]
	public void WorkerFlagLowersPriority() {
		Assert.Equal(new[] { "worker: LowPriority", "worker: InheritPriority" }, Run("worker 1", "worker 0").Skip(1));
	}
}

/*
 * Runs RedlineHandler.generateRedlineCommandline on real files in a new temp folder whose path
 * contains a space. The tests check the output of each redline type, that one failing pair does
 * not stop the others, that a cancelled token runs nothing, and the case-insensitive Replace
 * overload. Every pair is built from the original and modified files that the constructor writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Batch_Redlines;
using Xunit;

namespace Tests
{
	public class RedlineHandlerTests
	{
		class Reports : List<int>, IProgress<int>
		{
			public void Report(int value)
			{
				// Reports can arrive from several threads, so adding is locked, and the order is
				// not fixed, which is why the first test sorts before comparing.
				lock (this) Add(value);
			}
		}

		/// <summary>
		/// The space in the folder name checks that paths with spaces still work with the quoted
		/// argument templates.
		/// </summary>
		string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "with space");

		public RedlineHandlerTests()
		{
			// The shipped settings name the stand-in relative to the repo root, where the program is started.
			Environment.CurrentDirectory = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "original.txt"), "one\ntwo\nthree\n");
			File.WriteAllText(Path.Combine(folder, "modified.txt"), "one\nTWO\nthree\n");
		}

		DocumentPairs Pair(string original, string redline, string redlineType)
		{
			return new DocumentPairs("Local", Path.Combine(folder, original), Path.Combine(folder, "modified.txt"), Path.Combine(folder, redline), redlineType);
		}

		[Fact]
		public void BatchWritesEachRedlineOfItsTypeAndReportsEachPair()
		{
			var pairs = new List<DocumentPairs> { Pair("original.txt", "redline.txt", "Redline"), Pair("original.txt", "changes.txt", "Change Pages") };
			// Wrapping the path in quotes checks that an already quoted path is still found.
			pairs[0].originalDocumentFullPath = "\"" + pairs[0].originalDocumentFullPath + "\"";
			var reports = new Reports();
			RedlineHandler.generateRedlineCommandline(pairs, reports, CancellationToken.None);
			Assert.Equal("  one\n- two\n+ TWO\n  three\n", File.ReadAllText(Path.Combine(folder, "redline.txt")));
			Assert.Equal("2c2\n< two\n---\n> TWO\n", File.ReadAllText(Path.Combine(folder, "changes.txt")));
			reports.Sort();
			Assert.Equal(new[] { 1, 2 }, reports);
		}

		[Fact]
		public void MissingOriginalFailsOnlyItsPair()
		{
			var pairs = new List<DocumentPairs> { Pair("missing.txt", "failed.txt", "Redline"), Pair("original.txt", "changes.txt", "Change Pages") };
			var error = Assert.Throws<AggregateException>(() => RedlineHandler.generateRedlineCommandline(pairs, new Reports(), CancellationToken.None));
			// Only the missing pair fails: the aggregate holds exactly one FileNotFoundException
			// naming that pair's redline file, while the other pair still writes its output.
			var notFound = Assert.IsType<FileNotFoundException>(Assert.Single(error.InnerExceptions));
			Assert.Contains("failed.txt", notFound.Message);
			Assert.True(File.Exists(Path.Combine(folder, "changes.txt")));
		}

		[Fact]
		public void CancelledTokenRunsNoPair()
		{
			var reports = new Reports();
			RedlineHandler.generateRedlineCommandline(new List<DocumentPairs> { Pair("original.txt", "redline.txt", "Redline") }, reports, new CancellationToken(true));
			Assert.Empty(reports);
			Assert.False(File.Exists(Path.Combine(folder, "redline.txt")));
		}

		[Fact]
		public void ReplaceIgnoresCaseAndKeepsStringForEmptyOldValue()
		{
			Assert.Equal("x-x-x", "a-A-a".Replace("a", "x", StringComparison.OrdinalIgnoreCase));
			Assert.Equal("a-A", "a-A".Replace("", "x", StringComparison.OrdinalIgnoreCase));
		}
	}
}

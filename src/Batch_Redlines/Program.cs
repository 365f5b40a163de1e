/*
 * Reads the document pairs listed in the file named by the first argument, one pair per line as
 * five tab-separated fields. It then passes them all to RedlineHandler.generateRedlineCommandline,
 * printing progress to the console and allowing Ctrl+C to cancel. It returns 1 for a malformed
 * line or for any failed pair, and 0 otherwise.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Batch_Redlines
{
	class Program
	{
		static int Main(string[] args)
		{
			List<DocumentPairs> listDocumentPairs = new List<DocumentPairs>();
			foreach (string line in File.ReadAllLines(args[0]))
			{
				string[] fields = line.Split('\t');
				if (line.Trim().Length == 0)
				{
					continue;
				}
				if (fields.Length < 5)
				{
					Console.WriteLine("Not a document pair (five tab-separated fields): " + line);
					return 1;
				}
				listDocumentPairs.Add(new DocumentPairs(fields[0], fields[1], fields[2], fields[3], fields[4]));
			}

			CancellationTokenSource cts = new CancellationTokenSource();
			Console.CancelKeyPress += (sender, e) =>
			{
				// Setting Cancel keeps the process running, so the cancelled token ends the batch.
				e.Cancel = true;
				cts.Cancel();
			};

			try
			{
				RedlineHandler.generateRedlineCommandline(listDocumentPairs, new Progress<int>(done => Console.WriteLine(done + " of " + listDocumentPairs.Count + " done")), cts.Token);
			}
			catch (AggregateException ex)
			{
				foreach (Exception inner in ex.InnerExceptions)
				{
					Console.WriteLine(inner.Message);
				}
				return 1;
			}
			return 0;
		}
	}
}

/*
 * Runs an external comparison program once per document pair, in parallel up to the processor
 * count. Each command line comes from a settings template with the file placeholders filled in.
 * Workers share an Interlocked counter for progress reports and record failures in a concurrent
 * queue rather than stopping the loop. After the loop, collected failures are rethrown together as
 * one AggregateException, while cancellation through the token is caught and written to the
 * console.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Batch_Redlines
{
    public class RedlineHandler
    {
        CancellationTokenSource cts = new CancellationTokenSource();

		public static void generateRedlineCommandline(List<DocumentPairs> listDocumentPairs, IProgress<int> progress, CancellationToken token)
		{
			// Workers add to this queue concurrently, so a failure on one pair does not stop the
			// others from running.
			var exceptions = new ConcurrentQueue<System.Exception>();

			ParallelOptions parallelOptions = new ParallelOptions();
			parallelOptions.CancellationToken = token;
			parallelOptions.MaxDegreeOfParallelism = Environment.ProcessorCount;

			int completed = 0;
			try
			{
				try
				{
					System.Threading.Tasks.Parallel.ForEach(listDocumentPairs, parallelOptions, docPair =>
						{
							
							try
							{
								using (Process process = new Process())
								{
									string commandlineArguments = "";

									// If neither type matches, the arguments stay empty and the
									// program starts with no arguments.
									if (docPair.redlineType == "Redline")
									{
										commandlineArguments = Properties.Settings.Default.RedlineSoftwareRedlineArguments.Replace("'", "'");
									}
									if (docPair.redlineType == "Change Pages")
									{
										commandlineArguments = Properties.Settings.Default.RedlineSoftwareChangePageArguments.Replace("'", "'");
									}

									commandlineArguments = commandlineArguments.Replace("{OriginalFilename}", StripQuotes(docPair.originalDocumentFullPath));
									commandlineArguments = commandlineArguments.Replace("{ModifiedFilename}", StripQuotes(docPair.modifiedDocumentFullPath));
									commandlineArguments = commandlineArguments.Replace("{RedlineFilename}", StripQuotes(docPair.redlineDocumentFullPath));

									Console.WriteLine(commandlineArguments);

									process.StartInfo.FileName = Properties.Settings.Default.RedlineSoftwarePath;
									process.StartInfo.Arguments = commandlineArguments;
									process.StartInfo.UseShellExecute = false;
									process.StartInfo.RedirectStandardOutput = true;
									process.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
									process.StartInfo.CreateNoWindow = true;

									process.Start();

									// Output is read to the end before WaitForExit, because
									// waiting first can block once the child fills the redirected
									// output pipe.
									string whatthisoutputis = process.StandardOutput.ReadToEnd();

									process.WaitForExit();

									// This counts runs that finished, not runs that succeeded,
									// because it is reported before the output file is checked.
									int done = Interlocked.Increment(ref completed);
									progress.Report(done);


									if (!File.Exists(docPair.redlineDocumentFullPath))
									{
										throw new FileNotFoundException("There was an issue creating the redline " + Path.GetFileName(docPair.redlineDocumentFullPath));

									}

								}
							}
							catch (System.Exception exe)
							{
								exceptions.Enqueue(exe);
							}
						});
				if (exceptions.Count > 0) throw new AggregateException(exceptions);
						


				}
				catch (OperationCanceledException e)
				{

					Console.WriteLine(e.Message);

				}
			}
			finally
			{
				
			}

			

		}

		private static string StripQuotes(string value)
		{
			return value == null ? null : value.Replace("\"", "");
		}

	}

}

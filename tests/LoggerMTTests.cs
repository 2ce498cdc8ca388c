/*
 * Checks that LoggerMT takes entries queued at once from two threads and, after Dispose, has
 * written all of them to a log file in a folder it had to create. The assertions read the file
 * right after Dispose, so they expect every queued entry to be written by then.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using UtilityLib;
using Xunit;

namespace SendMedClient.Tests
{
    public class LoggerMTTests
    {
        [Fact]
        public void EntriesQueuedFromTwoThreadsReachTheLogFile()
        {
            // The folder does not exist yet: LoggerMT creates it.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "log.txt");
            LoggerMT logger = new LoggerMT();
            logger.PathFile = path;
            logger.LogSize = 52428800;

            Thread[] threads = new Thread[2];
            for (int t = 0; t < threads.Length; t++)
            {
                // source is declared inside the loop so each lambda captures its own copy;
                // capturing t instead could let both threads read its final value 2 and log "T2".
                string source = "T" + t;
                threads[t] = new Thread(() =>
                {
                    for (int i = 0; i < 50; i++)
                        logger.EnqueueLog(new LogEntry(DateTime.Now, source, "voce " + i));
                });
                threads[t].Start();
            }
            foreach (Thread th in threads)
                th.Join();
            logger.Dispose();

            string[] lines = File.ReadAllLines(path);
            Assert.Equal(50, lines.Count(l => l.Contains("T0: voce")));
            Assert.Equal(50, lines.Count(l => l.Contains("T1: voce")));
        }
    }
}

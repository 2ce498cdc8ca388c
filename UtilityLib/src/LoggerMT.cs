using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Threading;

namespace UtilityLib
{
    /// <summary>
    /// Logger usabile da più thread: EnqueueLog accoda la voce e un solo thread la passa a
    /// Logger.Log. Un errore di scrittura viene ignorato e non arriva mai al chiamante.
    /// </summary>
    public class LoggerMT : IDisposable
    {
        private readonly Queue<LogEntry> _queue = new Queue<LogEntry>();
        private readonly Thread _writer;
        private bool _disposed = false;
        private static readonly object _lockLogger = new object();

        public LoggerMT()
        {
            bool logDb;
            // The Logger constructor sets up the LOG table connection (DBLog), needed only for DB logging.
            if (bool.TryParse(ConfigurationManager.AppSettings["LOGDATABASE"], out logDb) && logDb)
            {
                new Logger();
            }

            _writer = new Thread(Write);
            _writer.IsBackground = true;
            _writer.Start();
        }

        public string PathFile
        {
            set
            {
                Logger.PathFile = value;
                try
                {
                    // The folder of a relative path such as LOG\log.txt must exist before the first write.
                    int i = value.LastIndexOfAny(new char[] { '\\', '/' });
                    if (i > 0)
                    {
                        Directory.CreateDirectory(value.Substring(0, i));
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        public int LogSize
        {
            set { Logger.LogSize = value; }
        }

        public void EnqueueLog(LogEntry entry)
        {
            lock (_queue)
            {
                if (!_disposed)
                {
                    _queue.Enqueue(entry);
                    Monitor.Pulse(_queue);
                    return;
                }
            }
            // After Dispose there is no writer thread: the entry is written here.
            LogSafe(entry);
        }

        private void Write()
        {
            while (true)
            {
                LogEntry entry;
                lock (_queue)
                {
                    while (_queue.Count == 0 && !_disposed)
                    {
                        Monitor.Wait(_queue);
                    }
                    if (_queue.Count == 0)
                    {
                        return;
                    }
                    entry = _queue.Dequeue();
                }
                LogSafe(entry);
            }
        }

        private static void LogSafe(LogEntry entry)
        {
            try
            {
                lock (_lockLogger)
                {
                    Logger.Log(entry);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Scrive le voci ancora in coda e ferma il thread; chiamarlo più volte non ha effetto.
        /// </summary>
        public void Dispose()
        {
            lock (_queue)
            {
                _disposed = true;
                Monitor.Pulse(_queue);
            }
            _writer.Join();
        }
    }
}

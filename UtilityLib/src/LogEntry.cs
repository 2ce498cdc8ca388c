/*
 * Holds one log record for Logger.Log: when it happened, where it came from and its text, with a
 * debug flag that stays false unless the four-argument constructor or the setter changes it.
 */
namespace UtilityLib
{
    public class LogEntry
    {
        private System.DateTime _data;
        private string _source;
        private string _descrizione;
        /// <summary>
        /// Logger.Log does not read this flag, so debug entries are written like any other.
        /// </summary>
        private bool _isDebug = false;
        /// <summary>
        /// Private, so every entry is created with a timestamp, source and description.
        /// </summary>
        private LogEntry()
        {
        }
        public LogEntry(System.DateTime data, string source, string descrizione)
        {
            _data = data;
            _source = source;
            _descrizione = descrizione;
        }
        public LogEntry(System.DateTime data, string source, string descrizione, bool isDebug)
        {
            _data = data;
            _source = source;
            _descrizione = descrizione;
            _isDebug = isDebug;
        }
        public System.DateTime Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }
        public string Source
        {
            get
            {
                return _source;
            }
            set
            {
                _source = value;
            }
        }
        public string Descrizione
        {
            get
            {
                return _descrizione;
            }
            set
            {
                _descrizione = value;
            }
        }
        public bool IsDebug
        {
            get
            {
                return _isDebug;
            }
            set
            {
                _isDebug = value;
            }
        }
    }
}

/*
 * Writes log entries as lines in a text file or as rows in an OleDb table, choosing on every call
 * by the LOGDATABASE app setting. All state is static. File mode needs PathFile and LogSize set
 * first. Database mode needs one Logger constructed, since only the constructor calls InitDb.
 * Before each file write, a file larger than LogSize moves PathFile to a new timestamped name.
 */
using System;
using System.Data.OleDb;
using System.Configuration;
using System.Timers;
using System.IO;
namespace UtilityLib
{
	public class Logger
	{
		/// <summary>
		/// ReadLog appends its error messages here instead of throwing.
		/// </summary>
		private static string lastFile = @"LOG\log.txt";
		private static OleDbConnection conn = null;
		private static string connStr = string.Empty;
		private static string logTableName = string.Empty;
		
		public Logger()
		{
			InitDb();
		}
		
		private static string pathFile;
		public static string PathFile
		{
			get
			{
				return pathFile;
			}
			set
			{
				pathFile = value;
			}
		}
		
		private static int logSize;
		/// <summary>
		/// In bytes, compared strictly: with 1000, a 1000-byte file is kept and a 1001-byte one
		/// makes ChangeLogFile pick a new name.
		/// </summary>
		public static int LogSize
		{
			get
			{
				return logSize;
			}
			set
			{
				logSize = value;
			}
		}
		
		private static void WriteLn(DateTime data, string contents)
		{
			string strData = data.ToString("dd/MM/yyyy HH.mm.ss.ffffff");
			try
			{
				// CheckLogFile opens in Append mode, which creates a missing file before its size
				// is read.
				if(CheckLogFile())
				{
					ChangeLogFile();
				}
				
				using (FileStream fs = new FileStream(PathFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
				{
					using(StreamWriter log = new StreamWriter(fs))
					{
						log.WriteLine(strData + ":  " + contents);
					}
				}
			}
			catch(Exception ex)
			{
				throw new Exception("WriteLn: " + ex.Message);
			}
		}
        /// <summary>
        /// A missing DBLog connection string leaves cs null, so the constructor throws unwrapped;
        /// an empty LOGTABLE setting falls back to LOG.
        /// </summary>
        private static void InitDb()
        {

            conn = new OleDbConnection();
            ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings["DBLog"];
            connStr = "Provider=" + cs.ProviderName + ";" + cs.ConnectionString;
            conn.ConnectionString = connStr;

            logTableName = ConfigurationManager.AppSettings["LOGTABLE"];
            if (String.IsNullOrEmpty(logTableName))
            {
                logTableName = "LOG";
            }
        }		
						
		private static bool InsertLogDb(DateTime data, string source, string descrizione)
		{
			bool ret = false;
			OleDbCommand cmd = null;
			string strSQL = string.Empty;
			int rowNumer = 0;
			
			try
			{
				// OleDb binds the '?' markers by the order of the Add calls, not by name, so those
				// calls must follow DATA, SOURCE, DESCRIZIONE.
				strSQL = "INSERT INTO " + logTableName +" (DATA,SOURCE,DESCRIZIONE)";
				strSQL += " values (?,?,?)";
				
				cmd = new OleDbCommand();
				cmd.CommandText = strSQL;
				cmd.CommandType = System.Data.CommandType.Text;
				
				cmd.Parameters.Add(CrateParameter(cmd, "@data"  ,System.Data.DbType.DateTime, System.Data.ParameterDirection.Input, 16, data.ToString("s")));
				cmd.Parameters.Add(CrateParameter(cmd, "@source"  ,System.Data.DbType.String, System.Data.ParameterDirection.Input, 50, source));
				cmd.Parameters.Add(CrateParameter(cmd, "@descrizione"  ,System.Data.DbType.String, System.Data.ParameterDirection.Input, descrizione.Length, descrizione));
				
				// The connection is closed after each successful insert and reopened here; if
				// ExecuteNonQuery throws, it stays open and is reused.
				if(conn.State != System.Data.ConnectionState.Open)
				{
					conn.Open();
				}
			
				cmd.Connection = conn;
				rowNumer = cmd.ExecuteNonQuery();
				
				if(rowNumer > 0)
				{
					ret = true;
				}
				
				cmd.Connection.Close();
			}				
			catch(Exception ex)
			{
				throw new Exception("InsertLogDb: " + ex.Message);
			}
			return ret;
		}
		
		private static OleDbParameter CrateParameter(OleDbCommand cmd, string name, System.Data.DbType type, System.Data.ParameterDirection direction, int size, object value)
		{
			OleDbParameter param = null;
			
			try
			{
				param = cmd.CreateParameter();
				param.ParameterName = name;
				param.Direction = direction;
				param.DbType = type;
				param.Size = size;
				param.Value = value;
			}
			catch(Exception ex)
			{
				throw new Exception("LoggerMT.CrateParameter: " + ex.Message);
			}
			return param;
		}
		
		private static void WriteLnDb(DateTime data, string source, string descrizione)
		{
			try
			{
				InsertLogDb(data, source, descrizione);
			}
			catch(Exception ex)
			{
				throw new Exception("WriteLnDb: " + ex.Message);
			}
		}
		
		private static void ChangeLogFile()
		{
			try
			{
				
				char sep = '.';
				// The date goes before the extension, the part after the last dot of the file name;
				// a dot in a folder name is not one, and a name without a dot gets the date at its end.
				int i = PathFile.LastIndexOf(sep);
				if(i <= PathFile.LastIndexOfAny(new char[] { '\\', '/' }))
				{
					i = PathFile.Length;
				}
				
				// For example, LOG\log.txt becomes LOG\log_ plus 14 time digits plus .txt; the old
				// file is left in place.
				PathFile = PathFile.Substring(0, i) + "_" + DateTime.Now.ToString("ddMMyyyyHHmmss") + PathFile.Substring(i);
			}
			catch(Exception ex)
			{
				throw new Exception("ChangeLogFile: " + ex.Message);
			}
		}
		
		private static bool CheckLogFile()
		{
			bool ret = false;
			
			try
			{
				using (FileStream fs = new FileStream(PathFile, FileMode.Append))
				{
					long logDim = LogSize;
					
					if(fs.Length > logDim)
					{
						ret = true;
					}
				}
			}
			catch(Exception ex)
			{
				throw new Exception("CheckLogFile: " + ex.Message);
			}
			
			return ret;
		}
		
		private static void Create()
		{
			try
			{
				if(!File.Exists(PathFile))
				{
					File.Create(PathFile);
				}
			}
			catch(Exception ex)
			{
				throw new Exception("Log Create: " + ex.Message + Environment.NewLine + ex.StackTrace);
			}
		}		
		
		/// <summary>
		/// TryParse accepts true or false in any letter case; a missing or other value selects the
		/// file.
		/// </summary>
		public static void Log(LogEntry entry)
		{
			bool LogDb;
			if(!bool.TryParse(ConfigurationManager.AppSettings["LOGDATABASE"], out LogDb))
			{
				LogDb = false;
			}
			if (LogDb)
			{
				WriteLnDb(entry.Data, entry.Source, entry.Descrizione);
			}				
			else
			{
				WriteLn(entry.Data, entry.Source + ": " + entry.Descrizione);
			}

		}
		
		/// <summary>
		/// Every line, the last one included, ends with Environment.NewLine; on error, the text
		/// read so far is returned, which may be empty.
		/// </summary>
		public static string ReadLog()
		{
			FileStream fs = null;
			string log = string.Empty;
			StreamReader sr = null;
			try
			{
				fs = new FileStream(PathFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				sr = new StreamReader(fs);
				while (!sr.EndOfStream)
				{
					log += sr.ReadLine() + Environment.NewLine;
				}
			}
			catch(Exception ex)
			{
				File.AppendAllText(lastFile,ex.Message);
			}
			finally
			{
				if(sr != null) sr.Close();
				if(fs != null) fs.Close();
			}
			
			return log;
		}
		
	}
}

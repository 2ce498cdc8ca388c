// Stand-in for System.Data.OleDb with the Jet provider (the Access file dbMed.mdb), which Mono
// does not have: only the members DBAccess and Logger call, handing the SQL on to SQLite through
// Mono.Data.Sqlite. UtilityLib and SendMedClient compile it in when not built on Windows; being
// internal types in their own source, they take precedence over System.Data's OleDb classes.
using System.Collections.Generic;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal sealed class OleDbConnection
    {
        private string connectionString;
        internal SqliteConnection Sqlite;

        public string ConnectionString
        {
            get { return connectionString; }
            set
            {
                // Provider= and the "Jet OLEDB:" keys (the database password) belong to Jet; only
                // Data Source, the file, is kept. Like Jet, a missing file is an error.
                DbConnectionStringBuilder jet = new DbConnectionStringBuilder();
                jet.ConnectionString = value;
                DbConnectionStringBuilder sqlite = new DbConnectionStringBuilder();
                sqlite["Data Source"] = jet["Data Source"].ToString().Replace('\\', '/');
                sqlite["FailIfMissing"] = "True";
                Sqlite = new SqliteConnection(sqlite.ConnectionString);
                connectionString = value;
            }
        }

        // Without a connection string yet, the connection is closed and closing it is harmless.
        public ConnectionState State
        {
            get { return Sqlite == null ? ConnectionState.Closed : Sqlite.State; }
        }

        public void Open()
        {
            Sqlite.Open();
        }

        public void Close()
        {
            if (Sqlite != null)
            {
                Sqlite.Close();
            }
        }
    }

    internal sealed class OleDbCommand
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public OleDbConnection Connection { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        public OleDbParameter CreateParameter()
        {
            return new OleDbParameter();
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = ToSqlite())
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(ToSqlite().ExecuteReader());
        }

        // OleDb binds parameters by position whatever their names, so every @name in the SQL
        // becomes an anonymous '?' and the values follow in the order they were added.
        internal SqliteCommand ToSqlite()
        {
            SqliteCommand cmd = new SqliteCommand(Regex.Replace(CommandText, @"@\w+", "?"), Connection.Sqlite);
            foreach (OleDbParameter p in parameters.Items)
            {
                SqliteParameter sp = new SqliteParameter();
                sp.DbType = p.DbType;
                // The provider converts a value to its DbType: "True"/"False" become a bool.
                if (p.DbType == DbType.Boolean && p.Value is string)
                {
                    sp.Value = bool.Parse((string)p.Value);
                }
                // As the provider does, a text longer than the parameter's Size is cut to it.
                else if (p.DbType == DbType.String && p.Size > 0 && p.Value is string && ((string)p.Value).Length > p.Size)
                {
                    sp.Value = ((string)p.Value).Substring(0, p.Size);
                }
                else
                {
                    sp.Value = p.Value;
                }
                cmd.Parameters.Add(sp);
            }
            return cmd;
        }
    }

    internal sealed class OleDbParameter
    {
        public string ParameterName { get; set; }
        public ParameterDirection Direction { get; set; }
        public DbType DbType { get; set; }
        public int Size { get; set; }
        public object Value { get; set; }
    }

    internal sealed class OleDbParameterCollection
    {
        internal readonly List<OleDbParameter> Items = new List<OleDbParameter>();

        public OleDbParameter Add(OleDbParameter value)
        {
            Items.Add(value);
            return value;
        }
    }

    internal sealed class OleDbDataReader
    {
        private readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public int FieldCount
        {
            get { return reader.FieldCount; }
        }

        public object this[int ordinal]
        {
            get { return Valore(reader, ordinal); }
        }

        public bool Read()
        {
            return reader.Read();
        }

        public bool IsDBNull(int ordinal)
        {
            return reader.IsDBNull(ordinal);
        }

        public string GetString(int ordinal)
        {
            return reader.GetString(ordinal);
        }

        public int GetInt32(int ordinal)
        {
            return reader.GetInt32(ordinal);
        }

        // Values come back by the column's declared type (DATETIME, BOOLEAN, TEXT, INTEGER). Jet
        // turned a date bound as text ("25/12/2010") into a Date/Time with the regional settings;
        // SQLite keeps the text, which Mono.Data.Sqlite cannot read as DateTime, so it is parsed
        // here with the current culture.
        internal static object Valore(SqliteDataReader reader, int ordinal)
        {
            try
            {
                return reader.GetValue(ordinal);
            }
            catch (FormatException)
            {
                return DateTime.Parse(reader.GetString(ordinal));
            }
        }
    }

    internal sealed class OleDbDataAdapter
    {
        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
        {
            OleDbConnection connection = new OleDbConnection();
            connection.ConnectionString = selectConnectionString;
            SelectCommand = new OleDbCommand(selectCommandText, connection);
        }

        public OleDbCommand SelectCommand { get; set; }

        // Opens a closed connection and closes it again; an open one stays open.
        public int Fill(DataTable dataTable)
        {
            OleDbConnection connection = SelectCommand.Connection;
            bool chiusa = connection.State != ConnectionState.Open;
            int righe = 0;

            if (chiusa)
            {
                connection.Open();
            }
            try
            {
                using (SqliteCommand cmd = SelectCommand.ToSqlite())
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        dataTable.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                    }
                    object[] valori = new object[reader.FieldCount];
                    while (reader.Read())
                    {
                        for (int i = 0; i < valori.Length; i++)
                        {
                            valori[i] = OleDbDataReader.Valore(reader, i);
                        }
                        dataTable.Rows.Add(valori);
                        righe++;
                    }
                }
            }
            finally
            {
                if (chiusa)
                {
                    connection.Close();
                }
            }
            return righe;
        }
    }
}

// Stand-in for System.Data.OleDb with the Jet provider, which Mono does not have: only the members
// that FamilyControl and ControlTreeViewDemo call. The work is handed to SQLite through
// Mono.Data.Sqlite, so the database file (Dat\Family.mdb) is an SQLite file. It is compiled into
// FamilyControl, where it takes the place of System.Data's own OleDb classes.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        BigInt,
        VarChar,
        Date,
        VarBinary
    }

    public class OleDbConnection
    {
        private readonly string _path;
        internal readonly SqliteConnection Sqlite;
        internal OleDbDataReader OpenReader;

        /// <summary>
        /// Takes "Provider=...;Data Source=path". Jet reads backslashes in the path as folder
        /// separators, and so does this stand-in.
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            _path = ((string)builder["Data Source"]).Replace('\\', Path.DirectorySeparatorChar);
            SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
            sqlite.DataSource = _path;
            Sqlite = new SqliteConnection(sqlite.ConnectionString);
        }

        public ConnectionState State
        {
            get { return Sqlite.State; }
        }

        /// <summary>
        /// A missing file fails to open, as with Jet, instead of SQLite making an empty one.
        /// </summary>
        public void Open()
        {
            if (!File.Exists(_path))
            {
                throw new FileNotFoundException("Could not find file '" + _path + "'.", _path);
            }
            Sqlite.Open();
        }

        /// <summary>
        /// Also ends a reader still open on the connection.
        /// </summary>
        public void Close()
        {
            if (OpenReader != null)
            {
                OpenReader.Close();
                OpenReader = null;
            }
            Sqlite.Close();
        }
    }

    public class OleDbParameter
    {
        public object Value { get; set; }
    }

    /// <summary>
    /// "?" binds by position, so the parameters are passed on in the order they were added; the
    /// name, type and size are not needed for that, and SQLite takes its types from the values.
    /// </summary>
    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter Add(string name, OleDbType type)
        {
            OleDbParameter parameter = new OleDbParameter();
            Add(parameter);
            return parameter;
        }

        public OleDbParameter Add(string name, OleDbType type, int size)
        {
            return Add(name, type);
        }
    }

    public class OleDbCommand
    {
        private readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();

        public OleDbConnection Connection { get; set; }
        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return _parameters; }
        }

        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand command = CreateSqliteCommand();
            Connection.OpenReader = new OleDbDataReader(command, command.ExecuteReader());
            return Connection.OpenReader;
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = CreateSqliteCommand())
            {
                return command.ExecuteScalar();
            }
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = CreateSqliteCommand())
            {
                return command.ExecuteNonQuery();
            }
        }

        private SqliteCommand CreateSqliteCommand()
        {
            SqliteCommand command = Connection.Sqlite.CreateCommand();
            command.CommandText = CommandText;
            foreach (OleDbParameter parameter in _parameters)
            {
                command.Parameters.Add(new SqliteParameter { Value = parameter.Value });
            }
            return command;
        }
    }

    public class OleDbDataReader
    {
        private readonly SqliteCommand _command;
        private readonly SqliteDataReader _reader;

        internal OleDbDataReader(SqliteCommand command, SqliteDataReader reader)
        {
            _command = command;
            _reader = reader;
        }

        public bool HasRows
        {
            get { return _reader.HasRows; }
        }

        public object this[int index]
        {
            get { return _reader[index]; }
        }

        public bool Read()
        {
            return _reader.Read();
        }

        internal void Close()
        {
            _reader.Close();
            _command.Dispose();
        }
    }
}

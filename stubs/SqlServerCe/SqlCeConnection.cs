// Stand-in for SQL Server Compact (System.Data.SqlServerCe), a native Windows database engine that is not here.
// Opening a connection fails: with the database file missing as the engine does, otherwise because there is no
// engine to read it; commands and readers then refuse to run on the closed connection.
using System;
using System.Data;
using System.IO;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : IDisposable
    {
        private readonly string _connectionString;

        public SqlCeConnection(string connectionString)
        {
            _connectionString = connectionString ?? string.Empty;
            State = ConnectionState.Closed;
        }

        public ConnectionState State { get; private set; }

        public void Open()
        {
            string path = DataSource;
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                throw new FileNotFoundException("The database file cannot be found.", path);
            throw new NotSupportedException("SQL Server Compact is not available: " + path + " cannot be opened.");
        }

        public void Close()
        {
            State = ConnectionState.Closed;
        }

        public SqlCeCommand CreateCommand()
        {
            return new SqlCeCommand(this);
        }

        public void Dispose()
        {
            Close();
        }

        private string DataSource
        {
            get
            {
                foreach (string part in _connectionString.Split(';'))
                {
                    int split = part.IndexOf('=');
                    if (split > 0 && part.Substring(0, split).Replace(" ", "").Equals("DataSource", StringComparison.OrdinalIgnoreCase))
                        return part.Substring(split + 1).Trim().Trim('"');
                }
                return null;
            }
        }
    }

    public sealed class SqlCeCommand
    {
        private readonly SqlCeConnection _connection;

        internal SqlCeCommand(SqlCeConnection connection)
        {
            _connection = connection;
        }

        public string CommandText { get; set; }

        public SqlCeDataReader ExecuteReader()
        {
            if (_connection.State != ConnectionState.Open)
                throw new InvalidOperationException("ExecuteReader requires an open connection; the connection is " + _connection.State + ".");
            return new SqlCeDataReader();
        }
    }

    public sealed class SqlCeDataReader
    {
        internal SqlCeDataReader()
        {
        }

        public bool Read()
        {
            return false;
        }

        public object this[string name]
        {
            get { throw new InvalidOperationException("No data exists for the row/column."); }
        }
    }
}

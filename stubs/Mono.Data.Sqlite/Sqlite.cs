// Stand-in for Mono.Data.Sqlite (the SQLite ADO.NET provider Unity ships): SqliteConnection, SqliteCommand and
// SqliteDataReader handing on to Microsoft.Data.Sqlite. Mono's "URI=file:<path>" connection string is taken.
using System;
using System.Data.Common;
using Ms = Microsoft.Data.Sqlite;

namespace Mono.Data.Sqlite
{
    public class SqliteConnection : IDisposable
    {
        readonly Ms.SqliteConnection mInner;

        public SqliteConnection(string connectionString)
        {
            string cs = connectionString;
            if (cs.StartsWith("URI=file:", StringComparison.OrdinalIgnoreCase))
                cs = new Ms.SqliteConnectionStringBuilder { DataSource = cs.Substring("URI=file:".Length), Pooling = false }.ToString();
            mInner = new Ms.SqliteConnection(cs);
        }

        public void Open() { mInner.Open(); }
        public void Close() { mInner.Close(); }
        public void Dispose() { mInner.Dispose(); }
        public SqliteCommand CreateCommand() { return new SqliteCommand(mInner.CreateCommand()); }
    }

    public class SqliteCommand : IDisposable
    {
        readonly Ms.SqliteCommand mInner;
        Ms.SqliteDataReader mReader;

        internal SqliteCommand(Ms.SqliteCommand inner) { mInner = inner; }

        public string CommandText { get { return mInner.CommandText; } set { mInner.CommandText = value; } }
        /// <summary>
        /// Gives Microsoft.Data.Sqlite's parameter collection, not Mono's own
        /// SqliteParameterCollection type.
        /// </summary>
        public Ms.SqliteParameterCollection Parameters { get { return mInner.Parameters; } }
        public int ExecuteNonQuery() { return mInner.ExecuteNonQuery(); }
        public SqliteDataReader ExecuteReader() { return new SqliteDataReader(mReader = mInner.ExecuteReader()); }
        /// <summary>As in Mono, a command whose reader is still open is left to that reader.</summary>
        public void Dispose() { if (mReader == null || mReader.IsClosed) mInner.Dispose(); }
    }

    public class SqliteDataReader
    {
        readonly Ms.SqliteDataReader mInner;

        internal SqliteDataReader(Ms.SqliteDataReader inner) { mInner = inner; }

        public bool Read() { return mInner.Read(); }
        public void Close() { mInner.Close(); }

        /// <summary>
        /// Mono's SqliteDataReader is itself a DbDataReader; this one only converts to one, handing
        /// over the wrapped Microsoft.Data.Sqlite reader, and a null wrapper converts to null.
        /// </summary>
        public static implicit operator DbDataReader(SqliteDataReader reader) { return reader == null ? null : reader.mInner; }
    }
}

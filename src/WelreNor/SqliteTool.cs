/*
 * Wraps one SQLite connection with a reusable command object. OpenDB must succeed before any query
 * or command, and CloseDB releases the command, the last reader and the connection. OpenDB logs an
 * error instead of throwing, leaving the fields null if opening fails.
 */
using Mono.Data.Sqlite;
using System.Data.Common;
using UnityEngine;

namespace WelreNor
{
    public class SqliteTool
    {
        private SqliteConnection mDbConnection;
        private SqliteCommand mDbCommand;
        private SqliteDataReader mDbReader;

        public void OpenDB(string connectionString)
        {
            try
            {
                mDbConnection = new SqliteConnection(connectionString);
                mDbConnection.Open();
                mDbCommand = mDbConnection.CreateCommand();
                Debug.Log("Sqlite: Connected to db");
            }
            catch (System.Exception ex)
            {
                Debug.LogError("Sqlite: " + ex);
            }
            
        }

        public void CloseDB()
        {
            if (mDbCommand != null)
            {
                mDbCommand.Dispose();
                mDbCommand = null;
            }
            if (mDbReader != null)
            {
                mDbReader.Close();
                mDbReader = null;
            }
            if (mDbConnection != null)
            {
                mDbConnection.Close();
                mDbConnection = null;
            }
        }

        public DbDataReader ExecuteQuery(string sqlQuery)
        {
            var sqlCommand = mDbConnection.CreateCommand();
            sqlCommand.CommandText = sqlQuery;
            // The reader is kept in a field so CloseDB can close it; each call replaces the
            // previous one.
            mDbReader = sqlCommand.ExecuteReader();
            sqlCommand.Dispose();
            return mDbReader;
        }

        /// <summary>
        /// Runs a command whose values are bound as the parameters @p0, @p1, ... rather than written into the SQL.
        /// </summary>
        public bool ExecuteCmd(string sqlQuery, params object[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                // For example, values 5 and "x" bind @p0 = 5 and @p1 = "x" on the shared command.
                mDbCommand.Parameters.AddWithValue("@p" + i, values[i]);
            }
            try
            {
                return ExecuteCmd(sqlQuery);
            }
            finally
            {
                // Clears even if execution throws, so these parameters never carry over to the
                // next command.
                mDbCommand.Parameters.Clear();
            }
        }

        public bool ExecuteCmd(string sqlQuery)
        {
            mDbCommand.CommandText = sqlQuery;
            // A count of 0 affected rows still yields true.
            return mDbCommand.ExecuteNonQuery() >= 0;
        }
    }
}

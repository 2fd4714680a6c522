/*
 * Persists client key/value settings in a SQLite table called ClientInfo and keeps an in-memory
 * copy of them. InitDB opens the database and creates the table; CloseDB releases it. GetRecord
 * and SetRecord sit behind every typed getter and setter. Reads check the cache before querying,
 * and writes always update the cache and reach the database only while it is open. Ints and bools
 * are stored as their string forms.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data.Common;
using UnityEngine;

namespace WelreNor
{
    public class UserRecord : Singleton<UserRecord>
    {
        private SqliteTool mSqlTool = null;
        private readonly string mDbName = "user2.ndb";
        /// <summary>
        /// Cache of values already read or written, kept across CloseDB and InitDB.
        /// </summary>
        private Dictionary<string, string> mRecordMap = new Dictionary<string, string>();

        public UserRecord()
        {
        }

        public static UserRecord GetInstance()
        {
            return Singleton<UserRecord>.Instance;
        }

        /// <summary>
        /// Does nothing if a connection is already open. The primary key on ClientKey makes REPLACE
        /// INTO in SetRecord overwrite rather than duplicate.
        /// </summary>
        public void InitDB()
        {
            if (mSqlTool == null)
            {
                string connectionString = "URI=file:" + AssetConfig.PersistentDataPath + mDbName;

                this.mSqlTool = new SqliteTool();
                this.mSqlTool.OpenDB(connectionString);

                string sqlQuery = "CREATE TABLE IF NOT EXISTS ClientInfo(ClientKey char(512),ClientValue char(512),PRIMARY KEY (ClientKey))";
                if (!this.mSqlTool.ExecuteCmd(sqlQuery))
                {
                    Debug.LogError("Create ClientInfo DB Fail!");
                }
            }
        }

        public void CloseDB()
        {
            if (this.mSqlTool != null)
            {
                this.mSqlTool.CloseDB();
                this.mSqlTool = null;
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal: "it's" becomes
        /// "it''s".
        /// </summary>
        private static string EscapeSqlLiteral(string text)
        {
            return text == null ? null : text.Replace("'", "''");
        }

        /// <summary>
        /// Returns the cached value if there is one, otherwise queries the database and caches a
        /// hit. A miss is not cached, so it queries again next time. With the database closed and
        /// no cached entry, the result is null.
        /// </summary>
        private string GetRecord(string key)
        {
            string valueStr = null;
            if (this.mRecordMap.TryGetValue(key, out valueStr))
            {
                return valueStr;
            }
                
            if (this.mSqlTool != null)
            {
                string sqlQuery = string.Format("SELECT ClientValue FROM ClientInfo WHERE ClientKey = '{0}'", EscapeSqlLiteral(key));
                DbDataReader reader = this.mSqlTool.ExecuteQuery(sqlQuery);

                if (reader != null && reader.Read())
                {
                    valueStr = reader.GetString(0);
                    this.mRecordMap.Add(key, valueStr);
                }
            }

            return valueStr;
        }

        /// <summary>
        /// The cache is updated even when the database is closed, so the value lasts only for this
        /// session unless the database is open.
        /// </summary>
        private void SetRecord(string key, string value)
        {
            if (this.mRecordMap.ContainsKey(key))
            {
                this.mRecordMap[key] = value;
            }
            else
            {
                this.mRecordMap.Add(key, value);
            }

            if (this.mSqlTool != null)
            {
                string sqlQuery = string.Format("REPLACE INTO ClientInfo(ClientKey, ClientValue) VALUES('{0}', '{1}')", EscapeSqlLiteral(key), EscapeSqlLiteral(value));
                this.mSqlTool.ExecuteCmd(sqlQuery);
            }
        }

        public void SetString(string key, string value)
        {
            this.SetRecord(key, value);
        }

        public string GetString(string key, string defaultValue = "")
        {
            string valueString = this.GetRecord(key);
            if (valueString != null)
            {
                return valueString;
            }
            return defaultValue;
        }

        public void SetInt(string key, int value)
        {
            this.SetRecord(key, value.ToString());
        }

        /// <summary>
        /// A missing, empty or non-numeric value gives the default: "12" gives 12, and "abc" gives
        /// defaultValue.
        /// </summary>
        public int GetInt(string key, int defaultValue = 0)
        {
            string valueString = this.GetRecord(key);
            int valueInt;

            if (!string.IsNullOrEmpty(valueString) && int.TryParse(valueString, out valueInt))
            {
                return valueInt;
            }

            return defaultValue;
        }

        /// <summary>
        /// Stored as bool.ToString(), "True" or "False", which bool.TryParse in GetBool reads back.
        /// </summary>
        public void SetBool(string key, bool value)
        {
            this.SetRecord(key, value.ToString());
        }


        public bool GetBool(string key, bool defaultValue = false)
        {
            string valueString = this.GetRecord(key);
            bool valueBool;
            if (!string.IsNullOrEmpty(valueString) && bool.TryParse(valueString, out valueBool))
            {
                return valueBool;
            }

            return defaultValue;
        }
    }
}

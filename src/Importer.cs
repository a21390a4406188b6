using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data.OleDb;

namespace velveMex
{
    /// <summary>
    /// Core of the application.
    /// It import smsMessages to a database.
    /// </summary>
    public class Importer
    {
        private FormMain gui;

        public Importer(FormMain parent)
        {
            gui = parent;
        }

        /// <summary>
        /// Imports smsMessages to the database set in the form.
        /// </summary>
        public void Import()
        {
            // Statements run in list order, so each table's create statement comes before its own
            // inserts.
            List<string> sqlList = new List<string>();

            //try to prepare the sql texts in advance
            try
            {
                DirectoryInfo diU = new DirectoryInfo(gui.ngPath + "\\Users");
                // Without a Users directory the list stays empty; the empty transaction still
                // commits and reports success.
                if (diU.Exists)
                {
                    //iterate user directories
                    foreach (DirectoryInfo diUser in diU.GetDirectories())
                    {
                        //iterate event container directories
                        foreach (DirectoryInfo diEv in diUser.GetDirectories())
                        {
                            // One table per user and event directory, e.g. user "u1" with
                            // directory "inbox" gives "u1_inbox".
                            string tableName = diUser.Name + "_" + diEv.Name;
                            sqlList.Add(MakeCreateSql(tableName));
                            //iterate messages in the directory
                            foreach (FileInfo fiMessage in diEv.GetFiles())
                            {
                                if(fiMessage.Name != "smartindex.index")
                                {
                                    //a message that cannot be read is logged by MakeInsertSql and skipped
                                    string insertSql = MakeInsertSql(tableName, fiMessage);
                                    // An empty string marks a file that could not be read; it was
                                    // already logged and is left out.
                                    if(insertSql != string.Empty)
                                        sqlList.Add(insertSql);
                                }
                            }
                        }
                    }
                }
                gui.SetProgress(10);
            }
            catch (Exception ex)
            {
                Log(ex.Message);
                return;
            }

            //try connecting to the database
            try
            {
                // An unknown provider throws from GetConnection, and the outer catch logs it.
                using (DbConnection conn = GetConnection(gui.connectionString))
                {
                    conn.Open();
                    // Every statement runs in one Serializable transaction, so one failing
                    // statement rolls back all tables and rows.
                    DbTransaction dbTrans = conn.BeginTransaction(IsolationLevel.Serializable);
                    DbCommand myComm = GetCommand();
                    
                    myComm.Connection = conn;
                    myComm.Transaction = dbTrans;

                    try
                    {
                        int i = 0;
                        //complete the import
                        foreach (string sql in sqlList)
                        {
                            myComm.CommandText = sql;
                            myComm.ExecuteNonQuery();
                            // i is the count before this statement, so with 10 statements the bar
                            // shows 0, 9, 18 ... 81, then 100 after commit. The loop does not run
                            // on an empty list, so Count is never zero here.
                            gui.SetProgress(i++ * 90 / sqlList.Count);
                        }
                        dbTrans.Commit();
                        gui.SetProgress(100);
                        Log("Import completed successfully");
                    }
                    catch (Exception ex)
                    {
                        dbTrans.Rollback();
                        gui.SetProgress(0);
                        Log(ex.Message);
                    }
                }

            }
            catch (Exception ex)
            {
                Log(ex.Message);
            }
        }

        /// <summary>
        /// Generates the command the actual connection type.
        /// </summary>
        /// <returns>Command for database operations</returns>
        private DbCommand GetCommand()
        {
            // Matching is case-insensitive and must accept the same names as GetConnection and the
            // provider combo box.
            switch (gui.dbProvider.ToLowerInvariant())
            {
                case "odbc":
                    return new OdbcCommand();
                case "oledb":
                    return new OleDbCommand();
                case "sqlserver":
                    return new SqlCommand();
                case "oracle":
                    return new System.Data.OracleClient.OracleCommand();
                default:
                    throw new Exception("Unkown connection provider.");
            }
        }

        /// <summary>
        /// Generates the connection the actual connection type.
        /// </summary>
        /// <param name="connectionString">The connection string same as on [Info] - [Settings] - [Configuration Wizard] form in Ozeki NG</param>
        /// <returns>Connection to the database</returns>
        private DbConnection GetConnection(string connectionString)
        {
            switch (gui.dbProvider.ToLowerInvariant())
            {
                case "odbc":
                    return new OdbcConnection(connectionString);
                case "oledb":
                    return new OleDbConnection(connectionString);
                case "sqlserver":
                    return new SqlConnection(connectionString);
                case "oracle":
                    return new System.Data.OracleClient.OracleConnection(connectionString);
                default:
                    throw new Exception("Unkown connection provider.");
            }
        }

        /// <summary>
        /// Creates the actual table create query.
        /// </summary>
        /// <param name="tableName">Name of the actual table</param>
        /// <returns>Create table sql statement</returns>
        private string MakeCreateSql(string tableName)
        {
            return gui.sqlCreate.Replace("$tablename", tableName);
        }

        /// <summary>
        /// Creates the actual message insert sql statement.
        /// </summary>
        /// <param name="tableName">Name of the table where the actual message shoud be inserted</param>
        /// <param name="message">Message file info</param>
        /// <returns>The statement</returns>
        private string MakeInsertSql(string tableName, FileInfo message)
        {
            try
            {
                // FileShare.ReadWrite lets the file open even while another process has it open
                // for writing.
                using (FileStream fs = new FileStream(message.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (BinaryReader reader = new BinaryReader(fs))
                {
                    byte[] serializedMessage = new byte[message.Length];
                    reader.Read(serializedMessage, 0, serializedMessage.Length);

                    // Placeholders are case-sensitive and replaced in this order, so text
                    // substituted earlier, such as the file name, is scanned again by the later
                    // $tablename pass; the hex digits contain no "$".
                    return gui.sqlInsert.Replace("$serializedmessage", toHex(serializedMessage)).Replace("$messageid", message.Name).Replace("$tablename", tableName);
                }
            }
            catch (Exception ex)
            {
                Log(ex.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// Logs a message.
        /// </summary>
        /// <param name="logEntry">The message</param>
        private void Log(string logEntry) 
        {
            gui.Log(logEntry);
        }

        /// <summary>
        /// Converts a binary to hex value.
        /// </summary>
        /// <param name="buffer">Binary data</param>
        /// <returns>The hex string</returns>
        private string toHex(byte[] buffer)
        {
            StringBuilder hex = new StringBuilder();
            foreach (byte actual in buffer)
            {
                // Two lowercase digits per byte, e.g. 10 becomes "0a", so the string is twice the
                // file length.
                hex.AppendFormat("{0:x2}", actual);
            }
            return hex.ToString();
        }
    }
}

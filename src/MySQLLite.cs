using System;
using System.IO;
using Mono.Data.Sqlite;

namespace Dups_Sharp
{
    /// <summary>
    /// Keeps path, size, creation and modification time and MD5 hash of each scanned file in a
    /// SQLite database, so that the hash of an unchanged file can be read back. The times are
    /// stored as ticks.
    /// </summary>
    public class MySQLLite
    {
        private const string m_sCreateTable = "CREATE TABLE IF NOT EXISTS FileInfo (" +
            "FileNameFull TEXT PRIMARY KEY, FileSize INTEGER, FileDateCreated INTEGER, " +
            "FileDateModified INTEGER, MD5Hash TEXT)";

        private Form1 m_InstanceRef;
        private MyLogging m_MyLog;
        private string m_sDataSource;
        private SqliteConnection m_Connection;
        private SqliteCommand m_Command;

        public MySQLLite(Form1 instanceRefSet, MyLogging myLogSet, string sDataSource)
        {
            m_InstanceRef = instanceRefSet;
            m_MyLog = myLogSet;
            m_sDataSource = sDataSource;
        }

        public void openConnection()
        {
            m_Connection = new SqliteConnection("Data Source=" + m_sDataSource + ";Version=3");
            m_Connection.Open();
            m_Command = m_Connection.CreateCommand();
            m_Command.CommandText = m_sCreateTable;
            m_Command.ExecuteNonQuery();
            m_MyLog.Log(m_MyLog.LogLevelMore, Environment.NewLine + DateTime.Now.ToString() + ": Datenbank geöffnet: '" + m_sDataSource + "'");
        }

        public void closeCommand()
        {
            m_Command.Dispose();
        }

        public void closeConnection()
        {
            m_Connection.Close();
        }

        public bool checkIfExists(MyFile myFile)
        {
            return checkIfExists(myFile.FileNameFull);
        }

        public bool checkIfExists(string sPath)
        {
            SqliteCommand cmd = prepareCommand("SELECT COUNT(*) FROM FileInfo WHERE FileNameFull = @path", sPath);
            return Convert.ToInt64(cmd.ExecuteScalar()) > 0;
        }

        /// <summary>
        /// True when the stored size or modification time differs from the object's.
        /// </summary>
        public bool checkIfChanged(MyFile myFile)
        {
            return checkIfChanged(myFile.FileNameFull, myFile.FileSize, myFile.FileDateModified);
        }

        /// <summary>
        /// True when the stored size or modification time differs from the file on disk now.
        /// </summary>
        public bool checkIfChanged(string sPath)
        {
            FileInfo fi = new FileInfo(sPath);
            return checkIfChanged(sPath, fi.Length, fi.LastWriteTime);
        }

        private bool checkIfChanged(string sPath, long iFileSize, DateTime dtFileDateModified)
        {
            SqliteCommand cmd = prepareCommand("SELECT COUNT(*) FROM FileInfo WHERE FileNameFull = @path AND FileSize = @size AND FileDateModified = @modified", sPath);
            cmd.Parameters.AddWithValue("@size", iFileSize);
            cmd.Parameters.AddWithValue("@modified", dtFileDateModified.Ticks);
            return Convert.ToInt64(cmd.ExecuteScalar()) == 0;
        }

        public void insertMyFile(MyFile myFile)
        {
            writeMyFile("INSERT INTO FileInfo (FileNameFull, FileSize, FileDateCreated, FileDateModified, MD5Hash) VALUES (@path, @size, @created, @modified, @md5)", myFile);
        }

        public void updateMyFile(MyFile myFile)
        {
            writeMyFile("UPDATE FileInfo SET FileSize = @size, FileDateCreated = @created, FileDateModified = @modified, MD5Hash = @md5 WHERE FileNameFull = @path", myFile);
        }

        /// <summary>
        /// The stored hash, "" when there is none.
        /// </summary>
        public string getMD5FromSQL(string sPath)
        {
            SqliteCommand cmd = prepareCommand("SELECT MD5Hash FROM FileInfo WHERE FileNameFull = @path", sPath);
            return cmd.ExecuteScalar() as string ?? "";
        }

        private void writeMyFile(string sSQL, MyFile myFile)
        {
            SqliteCommand cmd = prepareCommand(sSQL, myFile.FileNameFull);
            cmd.Parameters.AddWithValue("@size", myFile.FileSize);
            cmd.Parameters.AddWithValue("@created", myFile.FileDateCreated.Ticks);
            cmd.Parameters.AddWithValue("@modified", myFile.FileDateModified.Ticks);
            cmd.Parameters.AddWithValue("@md5", myFile.MD5Hash);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Sets the statement and its @path parameter on the one command of the connection.
        /// </summary>
        private SqliteCommand prepareCommand(string sSQL, string sPath)
        {
            m_Command.Parameters.Clear();
            m_Command.CommandText = sSQL;
            m_Command.Parameters.AddWithValue("@path", sPath);
            return m_Command;
        }
    }
}

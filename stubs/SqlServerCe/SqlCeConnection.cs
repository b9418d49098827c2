// Stand-in for System.Data.SqlServerCe (SQL Server Compact, not served for this platform):
// only what 008_PSchedule calls, handing on to SQLite through Mono.Data.Sqlite.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// A connection to the database file named by "data source". Commands run while a transaction
    /// is pending belong to it, whether or not the connection was opened: Commit keeps them, Rollback drops them.
    /// </summary>
    public class SqlCeConnection : IDisposable
    {
        internal const string PasswordTable = "__SQLCE_PASSWORD";

        internal readonly string Password;
        private bool m_isOpen;
        internal SqliteConnection Inner;
        internal SqliteTransaction PendingTransaction;

        static SqlCeConnection()
        {
            SqliteFunction.RegisterFunction(typeof(GuidCollation));
        }

        public SqlCeConnection(string connectionString)
        {
            foreach (string item in connectionString.Split(';'))
            {
                string[] pair = item.Split(new[] { '=' }, 2);
                string key = pair[0].Trim().ToLowerInvariant();
                if (key == "data source")
                {
                    Database = pair[1].Trim();
                }
                else if (key == "password")
                {
                    Password = pair[1];
                }
            }
        }

        /// <summary>The database's file path.</summary>
        public string Database { get; }

        internal static string Hash(string password)
        {
            using (var sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(password ?? "")));
            }
        }

        public void Open()
        {
            EnsureInner();
            m_isOpen = true;
        }

        public void Close()
        {
            m_isOpen = false;
            if (PendingTransaction == null)
            {
                Inner?.Dispose();
                Inner = null;
            }
        }

        public SqlCeTransaction BeginTransaction()
        {
            if (PendingTransaction != null)
            {
                throw new InvalidOperationException("A transaction is already pending.");
            }
            EnsureInner();
            PendingTransaction = Inner.BeginTransaction();
            return new SqlCeTransaction(this);
        }

        internal void EndTransaction(bool commit)
        {
            if (PendingTransaction == null)
            {
                throw new InvalidOperationException("The transaction has already ended.");
            }
            if (commit)
            {
                PendingTransaction.Commit();
            }
            else
            {
                PendingTransaction.Rollback();
            }
            PendingTransaction = null;
            if (!m_isOpen)
            {
                Close();
            }
        }

        private void EnsureInner()
        {
            if (Inner != null)
            {
                return;
            }
            if (!File.Exists(Database))
            {
                throw new FileNotFoundException("The database file cannot be found.", Database);
            }
            var inner = new SqliteConnection("Data Source=" + Database);
            inner.Open();
            using (var command = inner.CreateCommand())
            {
                command.CommandText = "SELECT HASH FROM " + PasswordTable;
                if ((string)command.ExecuteScalar() != Hash(Password))
                {
                    inner.Dispose();
                    throw new UnauthorizedAccessException("The specified password does not match the database password.");
                }
            }
            Inner = inner;
        }

        public void Dispose()
        {
            if (PendingTransaction != null)
            {
                EndTransaction(false);
            }
            Close();
        }
    }

    public class SqlCeTransaction : IDisposable
    {
        private SqlCeConnection m_connection;

        internal SqlCeTransaction(SqlCeConnection connection)
        {
            m_connection = connection;
        }

        public void Commit()
        {
            m_connection.EndTransaction(true);
        }

        public void Rollback()
        {
            m_connection.EndTransaction(false);
        }

        public void Dispose()
        {
            if (m_connection.PendingTransaction != null)
            {
                Rollback();
            }
        }
    }

    /// <summary>Creates the database file, with its password.</summary>
    public class SqlCeEngine : IDisposable
    {
        private readonly string m_connectionString;

        public SqlCeEngine(string connectionString)
        {
            m_connectionString = connectionString;
        }

        public void CreateDatabase()
        {
            var connection = new SqlCeConnection(m_connectionString);
            string path = connection.Database;
            if (File.Exists(path))
            {
                throw new IOException("The database file already exists: " + path);
            }
            using (var inner = new SqliteConnection("Data Source=" + path))
            {
                inner.Open();
                using (var command = inner.CreateCommand())
                {
                    command.CommandText = "CREATE TABLE " + SqlCeConnection.PasswordTable + " (HASH TEXT); INSERT INTO " + SqlCeConnection.PasswordTable + " VALUES (@hash)";
                    command.Parameters.AddWithValue("@hash", SqlCeConnection.Hash(connection.Password));
                    command.ExecuteNonQuery();
                }
            }
        }

        public void Dispose()
        {
        }
    }
}

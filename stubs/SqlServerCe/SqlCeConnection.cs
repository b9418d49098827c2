// Stand-in for System.Data.SqlServerCe (SQL Server Compact, not served for this platform):
// only what PSchedule calls, handing on to SQLite through Mono.Data.Sqlite.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// A connection to the database file named by "data source". A transaction needs the connection open;
    /// commands run while it is pending belong to it: Commit keeps them, Rollback or Close drops them.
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

        /// <summary>
        /// The password is only compared against a SHA-256 hash kept in a table, and the file
        /// itself stays unencrypted. SQL Server Compact encrypts the database with the password.
        /// </summary>
        internal static string Hash(string password)
        {
            using (var sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(password ?? "")));
            }
        }

        public void Open()
        {
            if (m_isOpen)
            {
                throw new InvalidOperationException("The connection is already open.");
            }
            EnsureInner();
            m_isOpen = true;
        }

        public void Close()
        {
            m_isOpen = false;
            if (PendingTransaction != null)
            {
                EndTransaction(PendingTransaction, false);
            }
            Inner?.Dispose();
            Inner = null;
        }

        public SqlCeTransaction BeginTransaction()
        {
            if (!m_isOpen)
            {
                throw new InvalidOperationException("The connection is not open.");
            }
            if (PendingTransaction != null)
            {
                throw new InvalidOperationException("A transaction is already pending.");
            }
            PendingTransaction = Inner.BeginTransaction();
            return new SqlCeTransaction(this, PendingTransaction);
        }

        internal void EndTransaction(SqliteTransaction transaction, bool commit)
        {
            if (PendingTransaction != transaction)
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
        }

        private void EnsureInner()
        {
            if (Inner != null)
            {
                return;
            }
            // A missing file gives FileNotFoundException here and a wrong password gives
            // UnauthorizedAccessException below. SQL Server Compact throws SqlCeException for
            // both.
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
            Close();
        }
    }

    public class SqlCeTransaction : IDisposable
    {
        private SqlCeConnection m_connection;
        private SqliteTransaction m_inner;

        internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction inner)
        {
            m_connection = connection;
            m_inner = inner;
        }

        public void Commit()
        {
            m_connection.EndTransaction(m_inner, true);
        }

        public void Rollback()
        {
            m_connection.EndTransaction(m_inner, false);
        }

        public void Dispose()
        {
            if (m_connection.PendingTransaction == m_inner)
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
                // An existing file gives IOException here, where SQL Server Compact throws
                // SqlCeException.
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

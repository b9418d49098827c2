/*
 * Holds one SQL Server Compact connection and at most one open transaction for a database file,
 * and exposes both so other objects can run commands in the same session. Callers first create or
 * connect, which only builds the connection object. They may then open a transaction, which opens
 * the connection and keeps it open until commit or rollback, and finally disconnect. Without a
 * transaction, each DoSQLNonQuery opens and closes the connection itself. Every operation reports
 * a bool result plus an error code and the exception text through out parameters instead of
 * throwing.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.IO;
using System.Data.Common;

namespace PSchedule
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("FC58A72F-FE4A-4cb3-BE7A-72BB3C7945EC")]
	public class CLogon : IPLogon
	{
		/// <summary>
		/// Null means not connected. Create, connect and destroy require it to be null;
		/// transaction, query and disconnect calls require it to be set.
		/// </summary>
		private SqlCeConnection m_sqlConnection;
		/// <summary>
		/// Non-null only between OpenTransaction and a commit or rollback; while it is set,
		/// commands run inside it and leave the connection open.
		/// </summary>
		private SqlCeTransaction m_sqlTransaction;
		private String m_strConnection;
		public CLogon() : base()
		{
		}
		public SqlCeConnection Connection
		{
			get { return m_sqlConnection;}
		}
		public SqlCeTransaction Transaction
		{
			get { return m_sqlTransaction;}
		}
		public String ConnectionString
		{
			get { return m_strConnection; }
		}
		/// <summary>
		/// Rolls back any transaction still pending and closes the connection when the object is
		/// collected without an explicit commit, rollback or disconnect.
		/// </summary>
		~CLogon()
		{
			if(m_sqlTransaction != null)
			{
				m_sqlTransaction.Rollback();
				m_sqlTransaction.Dispose();
				m_sqlTransaction = null;
			}
			if(m_sqlConnection != null)
			{
				m_sqlConnection.Close();
				m_sqlConnection.Dispose();
				m_sqlConnection = null;
			}
		}
		public bool CreateDatabase(string strDatabase, string strPassword, out PredatorErrorCode ErrorNumber, out string strError)
		{
			ErrorNumber = PredatorErrorCode.ERROR_SUCCESS;
			strError = "";

			if(m_sqlConnection != null)
			{
				ErrorNumber = PredatorErrorCode.ERROR_ALREADY_CONNECTED;
				return false;
			}
			// Refuses to overwrite an existing file; DestroyDatabase removes one first.
			if(System.IO.File.Exists(strDatabase) == true)						
			{
				ErrorNumber = PredatorErrorCode.ERROR_DATABASE_EXISTS;
				return false;
			}
			bool b = false;
			try
			{
				CDatabaseHealthCheck hc = new CDatabaseHealthCheck();
				b = hc.CreateDatabase(strDatabase, strPassword);
				// Only the connection string is recorded and the connection field stays null, so
				// ConnectToDatabase must still be called before any query.
				m_strConnection = hc.ConnectionStringFromDatabaseNameAndPassword(strDatabase, strPassword);
				hc = null;
				b = true;
			}
			catch(Exception exc)
			{
				ErrorNumber = PredatorErrorCode.ERROR_UNKNOWN_EXCEPTION;
				strError = exc.ToString();
			}
			return b;
		}
		public bool ConnectToDatabase(string strDatabase, string strPassword, out PredatorErrorCode ErrorNumber, out string strError)
		{
			ErrorNumber = PredatorErrorCode.ERROR_SUCCESS;
			strError = "";

			if(m_sqlConnection != null)
			{
				ErrorNumber = PredatorErrorCode.ERROR_ALREADY_CONNECTED; 
				return false;
			}
			bool b=false;
			try
			{
				CDatabaseHealthCheck hc = new CDatabaseHealthCheck();
				// The connection object is created but not opened, so a wrong path or password
				// shows up at the first Open rather than here.
				m_sqlConnection = hc.CreateConnection(strDatabase, strPassword);
				m_strConnection = hc.ConnectionStringFromDatabaseNameAndPassword(strDatabase, strPassword);
				hc = null;
				b = true;
			}
			catch(Exception exc)
			{
				ErrorNumber = PredatorErrorCode.ERROR_UNKNOWN_EXCEPTION; 
				strError = exc.ToString();
				if(m_sqlConnection != null)
				{
					m_sqlConnection.Dispose();
					m_sqlConnection = null;
				}
			}
			return b;
		}
		public bool OpenTransaction(out PredatorErrorCode ErrorNumber, out string strError)
		{
			ErrorNumber = PredatorErrorCode.ERROR_SUCCESS;
			strError = "";

			if(m_sqlConnection == null)
			{
				ErrorNumber = PredatorErrorCode.ERROR_NOT_CONNECTED;
				return false;
			}
			if(m_sqlTransaction != null)
			{
				ErrorNumber = PredatorErrorCode.ERROR_IN_TRANSACTION;
				return false;
			}
			bool b=false;
			try
			{
				// The connection stays open from here until CommitTransaction or
				// RollbackTransaction closes it.
				m_sqlConnection.Open();
				m_sqlTransaction = m_sqlConnection.BeginTransaction();
				b = true;
			}
			catch(Exception exc)
			{
				ErrorNumber = PredatorErrorCode.ERROR_UNKNOWN_EXCEPTION;
				strError = exc.ToString();
			}
			return b;
		}
		public bool DoSQLNonQuery(string strSqlQuery, out PredatorErrorCode ErrorNumber, out string strError)
		{
			return DoSQLNonQuery(strSqlQuery, new object[0], out ErrorNumber, out strError);
		}
		// values are the query's @p0, @p1, ... in order
		public bool DoSQLNonQuery(string strSqlQuery, object[] values, out PredatorErrorCode ErrorNumber, out string strError)
		{
			ErrorNumber = PredatorErrorCode.ERROR_SUCCESS;
			strError = "";
		
			if(m_sqlConnection == null)
			{
				ErrorNumber = PredatorErrorCode.ERROR_NOT_CONNECTED;
				return false;
			}
			SqlCeCommand cmd = new SqlCeCommand(strSqlQuery, m_sqlConnection);
			// Values are bound by position, e.g. values { g, n } bind g to @p0 and n to @p1.
			for(int i = 0; i < values.Length; i++)
			{
				cmd.Parameters.AddWithValue("@p" + i, values[i]);
			}
			cmd.Transaction = m_sqlTransaction;
			bool b = false;
			try
			{
				// Outside a transaction the connection is opened for this call only and closed
				// again in the finally block. Inside one, it is already open from OpenTransaction.
				if(cmd.Transaction == null)
				{
					cmd.Connection.Open();
				}
				cmd.ExecuteNonQuery();
				b=true;
			}
			catch(Exception exc)
			{
				ErrorNumber = PredatorErrorCode.ERROR_UNKNOWN_EXCEPTION;
				strError = exc.ToString();
			}
      finally
      {
        if(cmd.Transaction == null)
        {
          cmd.Connection.Close();
        }
      }
			cmd.Dispose();
			cmd = null;
			return b;
		}
		public bool CommitTransaction(out PredatorErrorCode ErrorNumber, out string strError)
		{
			ErrorNumber = PredatorErrorCode.ERROR_SUCCESS;
			strError = "";

			if(m_sqlConnection == null)
			{
				ErrorNumber = PredatorErrorCode.ERROR_NOT_CONNECTED;
				return false;
			}
			if(m_sqlTransaction == null)
			{
				ErrorNumber = PredatorErrorCode.ERROR_NOT_IN_TRANSACTION;
				return false;
			}
			bool b=false;
			try
			{
				m_sqlTransaction.Commit();
				b=true;
			}
			catch(Exception exc)
			{
				strError = exc.ToString();
			}
			// The transaction is discarded and the connection closed whether or not the commit
			// succeeded, so further transactional work needs a new OpenTransaction.
			m_sqlTransaction.Dispose();
			m_sqlTransaction = null;
			m_sqlConnection.Close();
			return b;
		}
		public bool RollbackTransaction(out PredatorErrorCode ErrorNumber, out string strError)
		{
			ErrorNumber = PredatorErrorCode.ERROR_SUCCESS;
			strError = "";

			if(m_sqlConnection == null)
			{
				ErrorNumber = PredatorErrorCode.ERROR_NOT_CONNECTED;
				return false;
			}
			if(m_sqlTransaction == null)
			{
				ErrorNumber = PredatorErrorCode.ERROR_NOT_IN_TRANSACTION;
				return false;
			}
			bool b=false;
			try
			{
				m_sqlTransaction.Rollback();
				b = true;
			}
			catch(Exception exc)
			{
				ErrorNumber = PredatorErrorCode.ERROR_UNKNOWN_EXCEPTION;
				strError = exc.ToString();
			}
			// As with commit, the session returns to connected but not in a transaction even if
			// the rollback throws.
			m_sqlTransaction.Dispose();
			m_sqlTransaction = null;
			m_sqlConnection.Close();
			return b;
		}
		public bool DisconnectFromDatabase(out PredatorErrorCode ErrorNumber, out string strError)
		{
			ErrorNumber = PredatorErrorCode.ERROR_SUCCESS;
			strError = "";

			if(m_sqlConnection == null)
			{
				ErrorNumber = PredatorErrorCode.ERROR_NOT_CONNECTED;
				return false;
			}
			bool b=false;
			try
			{
				m_sqlConnection.Close();
				b = true;
			}
			catch(Exception exc)
			{
				ErrorNumber = PredatorErrorCode.ERROR_UNKNOWN_EXCEPTION;
				strError = exc.ToString();
			}
			// The connection is disposed and cleared even when Close throws, so the object can
			// connect again afterwards.
			m_sqlConnection.Dispose();
			m_sqlConnection = null;
			return b;
		}
		public bool DestroyDatabase(string strDatabase, string strPassword, out PredatorErrorCode ErrorNumber, out string strError)
		{
			ErrorNumber = PredatorErrorCode.ERROR_SUCCESS;
			strError = "";
		
			if(m_sqlConnection != null)
			{
				ErrorNumber = PredatorErrorCode.ERROR_ALREADY_CONNECTED;
				return false;
			}
			if(System.IO.File.Exists(strDatabase) == false)						
			{
				ErrorNumber = PredatorErrorCode.ERROR_DATABASE_DOESNOTEXIST;
				return false;
			}
			bool b=false;
			try
			{
				// Deleting the file needs no connection, and the password is not used.
				System.IO.File.Delete(strDatabase);
				b=true;
			}
			catch(Exception exc)
			{
				ErrorNumber = PredatorErrorCode.ERROR_DATABASE_UNABLETODELETE;
				strError = exc.ToString();
			}
			return b;
		}
	}
}

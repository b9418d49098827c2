/*
 * Represents one row of T_SFC_SCHEDULE and the ordered file rows in T_SFC_SCHEDULE_FILE that
 * belong to it, using the connection and transaction of an assigned CLogon. Logon must be set
 * before any other call. The Attach methods then load the row's id, guid and name into fields, and
 * Delete, the file count and the indexer act on that loaded id. Each database call follows one
 * pattern: run inside the logon's transaction if one is open, otherwise open the logon's
 * connection for the call and close it in a finally block. Lock and unlock only move an in-memory
 * counter.
 */
using System;
using System.Runtime.InteropServices;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using System.Data.Common;

namespace PSchedule
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("DDF18809-B163-45d2-82A0-213BBA031D74")]
	public class CSchedule : IPSchedule
	{
		/// <summary>
		/// Number of LockScheduleFiles calls not yet matched by UnLockScheduleFiles; it never goes
		/// below zero.
		/// </summary>
		private int m_iLockCount;
		/// <summary>
		/// Database id of the attached row. It stays zero until an Attach succeeds, so queries on
		/// an unattached schedule match id 0.
		/// </summary>
		private long m_lId;
		private string m_strName;
		private CLogon m_Logon;
		private Guid m_Guid;
		public CSchedule() : base()
		{
		}
		~CSchedule()
		{
			if(m_Logon != null)
			{
				m_Logon = null;
			}
		}
		public CLogon Logon
		{
			get { return m_Logon;}
			set { m_Logon = value;}
		}
		public Guid UniqueGuid
		{
			get { return m_Guid; }
		}
		public string UniqueStrGuid
		{
			get { return m_Guid.ToString(); }
		}
		public string UniqueName
		{
			get { return m_strName; }
		}
		public long UniqueId
		{
			get { return m_lId; }
		}
		public bool Create(string strScheduleName, out PredatorErrorCode ErrorNumber, out string strError)
		{
			if(m_Logon == null)
			{
				ErrorNumber = PredatorErrorCode.ERROR_NOT_CONNECTED;
				strError = "";
				return false;
			}
			ErrorNumber = PredatorErrorCode.ERROR_SUCCESS;
			strError = "";
			// A fresh guid becomes the row's lookup key, so the row can be found again right after
			// the insert.
			m_Guid = Guid.NewGuid();
			string strQuery = "INSERT INTO T_SFC_SCHEDULE (SCHEDULE_PXPNODE_GUID, SCHEDULE_NAME) VALUES (@p0, @p1)";
			bool b = m_Logon.DoSQLNonQuery(strQuery, new object[] { m_Guid.ToString(), strScheduleName }, out ErrorNumber, out strError);
			if(b == false)
			{
				return b;
			}
			// Re-reading the row by its guid loads the SCHEDULE_ID that the insert left to the
			// database, which the insert itself does not return.
			b = this.AttachStrGuid (m_Guid.ToString(), out ErrorNumber, out strError);
			return b;
		}
		public bool AttachGuid(Guid guid, out PredatorErrorCode ErrorNumber, out string strError)
		{
			return AttachStrGuid(guid.ToString(), out ErrorNumber, out strError);
		}
		public bool AttachStrGuid(string strGuid, out PredatorErrorCode ErrorNumber, out string strError)
		{
			// The where clause is fixed text, and the caller's value is always bound to @value
			// rather than concatenated into the query.
			string strWhereClause = " WHERE SCHEDULE_PXPNODE_GUID = @value";
			return AttachWithWhereClause(strWhereClause, strGuid, out ErrorNumber, out strError);
		}
		public bool AttachName(string strName, out PredatorErrorCode ErrorNumber, out string strError)
		{
			string strWhereClause = " WHERE SCHEDULE_NAME = @value";
			return AttachWithWhereClause(strWhereClause, strName, out ErrorNumber, out strError);	
		}
		public bool AttachId(long lId, out PredatorErrorCode ErrorNumber, out string strError)
		{
			string strWhereClause = " WHERE SCHEDULE_ID = @value";
			return AttachWithWhereClause(strWhereClause, lId, out ErrorNumber, out strError);	
		}
		private bool AttachWithWhereClause(string strWhereClause, object value, out PredatorErrorCode ErrorNumber, out string strError)
		{
			ErrorNumber = PredatorErrorCode.ERROR_SUCCESS;
			strError = "";
			if(m_Logon == null)
			{
				MessageBox.Show("logon bad!");
				ErrorNumber = PredatorErrorCode.ERROR_NOT_CONNECTED;
				strError = "";
				return false;
			}
			// The result is read by position, so the table must list the id (an Int32), the guid
			// and the name as its first three columns.
			string strSQLQuery = "SELECT * FROM T_SFC_SCHEDULE " + strWhereClause;
			System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand(strSQLQuery, m_Logon.Connection);
			cmd.Parameters.AddWithValue("@value", value);
			cmd.Transaction = m_Logon.Transaction;
			bool b=false;
			try
			{
				if(cmd.Transaction == null)
				{
					cmd.Connection.Open();
				}
				System.Data.SqlServerCe.SqlCeResultSet rs = cmd.ExecuteResultSet(System.Data.SqlServerCe.ResultSetOptions.Sensitive | System.Data.SqlServerCe.ResultSetOptions.Updatable);
				// Only the first matching row is used, e.g. when several schedules share a name.
				// With no match the fields keep their previous values and b stays false.
				if(rs.ReadFirst() == true)
				{
					m_lId = rs.GetInt32(0);
					m_Guid = rs.GetGuid(1);
					m_strName = rs.GetString(2);
					b = true;
				}
				rs.Close();
				rs.Dispose();
			}
			catch(Exception exc)
			{
				ErrorNumber = PredatorErrorCode.ERROR_UNKNOWN_EXCEPTION;
				strError = exc.ToString();
				MessageBox.Show("Exception " + strError);
			}
      finally
      {
        if(cmd.Transaction == null)
        {
          cmd.Connection.Close();
        }
      }
			// A false result with no exception is reported as ERROR_RECORD_NOT_FOUND; an exception
			// keeps ERROR_UNKNOWN_EXCEPTION.
			if(b==false)
			{
				if(ErrorNumber == PredatorErrorCode.ERROR_SUCCESS)
				{
					ErrorNumber = PredatorErrorCode.ERROR_RECORD_NOT_FOUND;
				}
			}
			return b;
		}
		public bool Delete(out PredatorErrorCode ErrorNumber, out string strError)
		{
			ErrorNumber = PredatorErrorCode.ERROR_SUCCESS;
			strError = "";
			if(m_Logon == null)
			{
				MessageBox.Show("logon bad!");
				ErrorNumber = PredatorErrorCode.ERROR_NOT_CONNECTED;
				strError = "";
				return false;
			}
			// Deletes by the id loaded by Attach. The result is true whenever the statement runs,
			// even if it removes no row, and the object's fields keep their values afterwards.
			string strSQLQuery = "DELETE FROM T_SFC_SCHEDULE WHERE SCHEDULE_ID = @id";
			System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand(strSQLQuery, m_Logon.Connection);
			cmd.Parameters.AddWithValue("@id", m_lId);
			cmd.Transaction = m_Logon.Transaction;
			bool b = false;
			try
			{
				if(cmd.Transaction == null)
				{
					cmd.Connection.Open();
				}
				cmd.ExecuteNonQuery();
				b = true;
			}
			catch(Exception exc)
			{
				ErrorNumber = PredatorErrorCode.ERROR_UNKNOWN_EXCEPTION;
				strError = exc.ToString();
				MessageBox.Show("Exception " + strError);
			}
      finally
      {
        if(cmd.Transaction == null)
        {
          cmd.Connection.Close();
        }
      }
			if(b==false)
			{
				if(ErrorNumber == PredatorErrorCode.ERROR_SUCCESS)
				{
					ErrorNumber = PredatorErrorCode.ERROR_RECORD_NOT_FOUND;
				}
			}
			return b;
		}
		public bool LockScheduleFiles(out PredatorErrorCode ErrorNumber, out string strError)
		{
			ErrorNumber = PredatorErrorCode.ERROR_SUCCESS;
			strError = "";
			// No database row is locked; the call only counts up so that later UnLockScheduleFiles
			// calls can be matched against it.
			m_iLockCount++;
			return true;
		}

		public long CountScheduleFiles
		{
			get
			{
				if(m_Logon == null)
				{
					return 0;
				}
				string strSQLQuery = "SELECT COUNT(SCHEDULE_ID) FROM T_SFC_SCHEDULE_FILE WHERE SCHEDULE_ID = @id";
				System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand(strSQLQuery, m_Logon.Connection);
				cmd.Parameters.AddWithValue("@id", m_lId);
				cmd.Transaction = m_Logon.Transaction;
				long lCount = 0;
				try
				{
					if(cmd.Transaction == null)
					{
						cmd.Connection.Open();
					}
					// COUNT comes back as a boxed Int32, hence the int cast before widening to
					// long. On any error the property shows a message box and returns 0, as it
					// also does with no logon.
					object obj = cmd.ExecuteScalar();
					if(obj != null && obj != System.DBNull.Value)
					{
						lCount = (int) obj;
					}
				}
        catch(Exception exc)
				{
					MessageBox.Show("Exception " + exc.ToString());
				}
        finally
        {
          if(cmd.Transaction == null)
          {
            cmd.Connection.Close();
          }
        }
				return lCount;
			}
		}
		/// <summary>
		/// Gets or replaces the file row of this schedule at a given ORDINAL. The index is the
		/// ordinal value stored in the row, not a position in a list.
		/// </summary>
		public CScheduleFile this[long lIndex]
		{
			get
			{
				if(m_Logon == null)
				{
					MessageBox.Show("logon bad!");
					return null;
				}
				PredatorErrorCode ErrorNumber;
				string strError;

				CScheduleFile sf = null;
				string strSQLQuery = "SELECT * FROM T_SFC_SCHEDULE_FILE WHERE SCHEDULE_ID = @id AND ORDINAL = @ordinal";
				System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand(strSQLQuery, m_Logon.Connection);
				cmd.Parameters.AddWithValue("@id", m_lId);
				cmd.Parameters.AddWithValue("@ordinal", lIndex);
				cmd.Transaction = m_Logon.Transaction;
				try
				{
					if(cmd.Transaction == null)
					{
						cmd.Connection.Open();
					}
					System.Data.SqlServerCe.SqlCeResultSet rs = cmd.ExecuteResultSet(System.Data.SqlServerCe.ResultSetOptions.Sensitive | System.Data.SqlServerCe.ResultSetOptions.Updatable);
					if(rs.ReadFirst() == true)
					{
						// On a match, a new CScheduleFile is attached by the row's guid and then
						// filled from the row's columns. With no match or on error, the getter
						// returns null.
						sf = new CScheduleFile();
						sf.Attach(rs.GetGuid(CScheduleFile.CSF_SCHEDULE_FILE_PXPNODE_GUID), out ErrorNumber, out strError);
						sf.FileName = rs.GetString(CScheduleFile.CSF_FILE_NAME);                                           // file name
						sf.CommandName = rs.GetString(CScheduleFile.CSF_COMMAND);                                        // command name
						sf.m_lId = rs.GetInt32(CScheduleFile.CSF_SCHEDULE_FILE_ID);                                               // id
						sf.m_lScheduleId = rs.GetInt32(CScheduleFile.CSF_SCHEDULE_ID);                                       // schedule id
						int iValue = rs.GetInt32(CScheduleFile.CSF_STATUS_CODE);                                             // file status
						sf.FileStatus = (FileStatusCode) iValue;
						iValue = rs.GetInt32(CScheduleFile.CSF_SEND_FOREVER);                                                 // send forever
						// Flag columns are stored as integers, and any non-zero value is read as
						// true.
						sf.SendForever = iValue != 0 ? true : false;
						sf.TotalLoopCount = (ulong) rs.GetInt32(CScheduleFile.CSF_NUM_COPIES);                              // total loop count
						sf.CurrentLoopCount = (ulong) rs.GetInt32(CScheduleFile.CSF_CUR_COPY);                            // current loop count
						iValue = rs.GetInt32(CScheduleFile.CSF_REMOVE_WHEN_COMPLETE);                                                // remove file when completed
						sf.RemoveFileWhenCompleted = iValue != 0 ? true : false;
						iValue = rs.GetInt32(CScheduleFile.CSF_SEND_ONCE_PER_REQUEST);                                                // completed once per request
						sf.OncePerRequest = iValue != 0 ? true : false;
						sf.Ordinal = (ulong) lIndex;
						// The returned file gets its own connection built from the logon's
						// connection string, so it does not share the logon's open connection or
						// transaction.
						sf.Connection = new SqlCeConnection(m_Logon.ConnectionString);
					}
					rs.Close();
					rs.Dispose();
				}
				catch(Exception exc)
				{
					MessageBox.Show("Exception " + exc.ToString());
				}
        finally
        {
          if(cmd.Transaction == null)
          {
            cmd.Connection.Close();
          }
        }
				return sf;
			}
			set
			{
				if(m_Logon == null)
				{
					MessageBox.Show("logon bad!");
					return;
				}
				string strSQLQuery = "SELECT * FROM T_SFC_SCHEDULE_FILE WHERE SCHEDULE_ID = @id AND ORDINAL = @ordinal";
				System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand(strSQLQuery, m_Logon.Connection);
				cmd.Parameters.AddWithValue("@id", m_lId);
				cmd.Parameters.AddWithValue("@ordinal", lIndex);
				cmd.Transaction = m_Logon.Transaction;
				try
				{
					if(cmd.Transaction == null)
					{
						cmd.Connection.Open();
					}
					// This result set is opened scrollable and updatable so that rows can be
					// deleted and a new one inserted through it.
					System.Data.SqlServerCe.SqlCeResultSet rs = cmd.ExecuteResultSet(System.Data.SqlServerCe.ResultSetOptions.Scrollable | System.Data.SqlServerCe.ResultSetOptions.Updatable);
					if(rs.ReadFirst() == true)
					{
						// Every existing row with this schedule id and ordinal is removed first,
						// so assigning to an index replaces rather than duplicates, e.g. setting
						// this[2] twice leaves one row with ordinal 2.
						do
						{
							rs.Delete();
						}while(rs.Read() == true);
					}
					System.Data.SqlServerCe.SqlCeUpdatableRecord rec = rs.CreateRecord();
					rec.SetInt32(CScheduleFile.CSF_SCHEDULE_ID, (int)m_lId);                           // schedule id
					rec.SetGuid(CScheduleFile.CSF_SCHEDULE_FILE_PXPNODE_GUID, value.UniqueGuid);
					// A null file or command name leaves that column unset in the new record.
					if(value.FileName != null)
					{
						rec.SetString(CScheduleFile.CSF_FILE_NAME, value.FileName);                         // file name
					}
					if(value.CommandName != null)
					{
						rec.SetString(CScheduleFile.CSF_COMMAND, value.CommandName);                         // command name
					}
					rec.SetInt32(CScheduleFile.CSF_STATUS_CODE, (int)value.FileStatus);                           // file status
					// Booleans are written as 1 or 0, matching how the getter reads them back.
					if(value.SendForever == true)
					{
						rec.SetInt32(CScheduleFile.CSF_SEND_FOREVER, 1);
					}
					else
					{
						rec.SetInt32(CScheduleFile.CSF_SEND_FOREVER, 0);
					}
					rec.SetInt32(CScheduleFile.CSF_NUM_COPIES, (int)value.TotalLoopCount);                           // total loop count
					rec.SetInt32(CScheduleFile.CSF_CUR_COPY, (int)value.CurrentLoopCount);                           // current loop count
					if(value.RemoveFileWhenCompleted == true)
					{
						rec.SetInt32(CScheduleFile.CSF_REMOVE_WHEN_COMPLETE, 1);
					}
					else
					{
						rec.SetInt32(CScheduleFile.CSF_REMOVE_WHEN_COMPLETE, 0);
					}
					if(value.OncePerRequest == true)
					{
						rec.SetInt32(CScheduleFile.CSF_SEND_ONCE_PER_REQUEST, 1);
					}
					else
					{
						rec.SetInt32(CScheduleFile.CSF_SEND_ONCE_PER_REQUEST, 0);
					}							
					// The ordinal comes from the index, not from value.Ordinal.
					rec.SetInt32(CScheduleFile.CSF_ORDINAL, (int)lIndex);
					rs.Insert(rec);
					rs.Close();
					rs.Dispose();
				}
				catch(Exception exc)
				{
					MessageBox.Show("Exception " + exc.ToString());
				}
        finally
        {
          if(cmd.Transaction == null)
          {
            cmd.Connection.Close();
          }
        }
			}
		}
		public bool UnLockScheduleFiles(out PredatorErrorCode ErrorNumber, out string strError)
		{
			ErrorNumber = PredatorErrorCode.ERROR_SUCCESS;
			strError = "";
			// Unlocking more times than locking fails with ERROR_NOT_LOCKED and leaves the count
			// at zero.
			if(m_iLockCount == 0)
			{
				ErrorNumber = PredatorErrorCode.ERROR_NOT_LOCKED;
				return false;
			}
			m_iLockCount--;
			return true;
		}
	}
}

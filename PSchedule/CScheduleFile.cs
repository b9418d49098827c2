/*
 * Keeps one scheduled file's settings in memory and mirrors them into its T_SFC_SCHEDULE_FILE row
 * over a SQL Server Compact connection. The object starts detached: Create or Attach only sets its
 * guid, and nothing reaches the database until a connection is assigned. After that, each property
 * setter that changes a value rewrites the whole row through UpdateOurDatabaseRecord, keyed by the
 * internal record id. Delete removes the row, shifts the ordinals of later files in the same
 * schedule down by one, and then drops the connection, so later setters change memory only.
 */
using System;
using System.Runtime.InteropServices;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace PSchedule
{
    [GuidAttribute("35C4B55F-CB9E-4f36-83BE-C0C1A7C1CBED")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPScheduleFile
    {
        // must set connection when scheduleFile is created empty.
        SqlCeConnection Connection { set; get;}
        /// <summary>
        /// PreserveSig exports the bool as the COM method's direct return value instead of an
        /// HRESULT with a retval, so COM callers test the bool and read the out error code and
        /// text.
        /// </summary>
        [PreserveSig()]
        bool Create(out PredatorErrorCode ErrorNumber, out string strError);
        [PreserveSig()]
        bool Attach(Guid guid, out PredatorErrorCode ErrorNumber, out string strError);
        [PreserveSig()]
        bool Delete(out PredatorErrorCode ErrorNumber, out string strError);

        Guid UniqueGuid { get; }
        string UniqueStrGuid { get; }
        long UniqueId { get; }
        
        // properties
        FileStatusCode FileStatus { set; get; }
        UInt64 CurrentLoopCount { set; get; }
        UInt64 TotalLoopCount { set; get; }
        string CommandName { set; get;}
        string FileName { set; get; }
        bool RemoveFileWhenCompleted { set; get; }
        bool OncePerRequest { set; get; }
    }

    /////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Current File Status,
    /// </summary>
    /// 
    [Guid("87276102-AC9D-42cb-9F18-8557BC816256")]
    public enum FileStatusCode
    {
        // file is waiting for Tempo or some other object to put it in the pending
        // status.
        HOLD,
        // file is pending, waiting to be sent to Predator
        PENDING,
        // file is done all copies
        COMPLETED
    };

    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach this class only through IPScheduleFile, so
    /// SendForever and Ordinal are usable from managed code alone.
    /// </summary>
    [Guid("6B095DC2-AFDC-4aa9-AA60-411CBDB30C0D")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class CScheduleFile : IPScheduleFile
    {
        /// <summary>
        /// Column positions in the result set of SELECT * on T_SFC_SCHEDULE_FILE, used by
        /// UpdateOurDatabaseRecord; they must match the table's column order. The update writes
        /// every listed column except the file id and the full path.
        /// </summary>
        public const int CSF_SCHEDULE_FILE_ID = 0;
        public const int CSF_SCHEDULE_FILE_PXPNODE_GUID = 1;
        public const int CSF_SCHEDULE_ID = 2;
        public const int CSF_FULL_PATH = 3;
        public const int CSF_FILE_NAME = 4;
        public const int CSF_COMMAND = 5;
        public const int CSF_STATUS_CODE = 6;
        public const int CSF_SEND_FOREVER = 7;
        public const int CSF_NUM_COPIES = 8;
        public const int CSF_CUR_COPY = 9;
        public const int CSF_REMOVE_WHEN_COMPLETE = 10;
        public const int CSF_SEND_ONCE_PER_REQUEST = 11;
        public const int CSF_ORDINAL = 12;

        // default constructor
        public CScheduleFile()
        {
        }
        // destructor

        // Close connectioon, if it exists
        ~CScheduleFile()
        {
            // Runs when the object is collected, so the connection passed in through Connection is
            // closed even if other code still holds a reference to that same connection object.
            if (m_Connection != null)
            {
                m_Connection.Close();
                m_Connection = null;
            }
        }

        // properties
        public SqlCeConnection Connection
        {
            get
            {
                return (m_Connection);
            }
            set
            {
                m_Connection = value;
            }
        }

        /// <summary>
        /// Only makes a fresh guid; no row is inserted and the record id is left as it was, so the
        /// call always succeeds.
        /// </summary>
        public bool Create(out PredatorErrorCode ErrorNumber, out string strError)
        {
            ErrorNumber = PredatorErrorCode.ERROR_SUCCESS;
            strError = "";

            // create a unique guid
            m_Guid = Guid.NewGuid();
            return (true);
        }
        /// <summary>
        /// Adopts the given guid without reading the database; the other fields and the record id
        /// stay as they were.
        /// </summary>
        public bool Attach(Guid guid, out PredatorErrorCode ErrorNumber, out string strError)
        {
            ErrorNumber = PredatorErrorCode.ERROR_SUCCESS;
            strError = "";

            m_Guid = guid;
            return (true);
        }

        /// <summary>
        /// Uses the record id and the schedule id and ordinal held in memory, so these must match
        /// the stored row before the call.
        /// </summary>
        public bool Delete(out PredatorErrorCode ErrorNumber, out string strError)
        {
            ErrorNumber = PredatorErrorCode.ERROR_SUCCESS;
            strError = "";

            // delete our record from the T_SFC_SCHEDULE_FILE file
            if (m_Connection == null)
            {
                // Shows a message box and returns ERROR_NOT_CONNECTED with empty text, without
                // touching the database.
                MessageBox.Show("SQL Connection bad!");
                ErrorNumber = PredatorErrorCode.ERROR_NOT_CONNECTED;
                strError = "";
                return (false);
            }

            String query = "DELETE FROM T_SFC_SCHEDULE_FILE WHERE SCHEDULE_FILE_ID = @id";
            bool lRetVal = false;

            SqlCeCommand command = new SqlCeCommand(query, m_Connection);
            // The row is found by the internal record id, not by the guid.
            command.Parameters.AddWithValue("@id", m_lId);
            try
            {
                // Each command opens the shared connection and closes it in its finally block, so
                // the connection must be closed when Delete is called.
                command.Connection.Open();

                command.ExecuteNonQuery();
                lRetVal = true;
            }
            catch (Exception e)
            {
                ErrorNumber = PredatorErrorCode.ERROR_UNKNOWN_EXCEPTION;
                strError = e.ToString();
                MessageBox.Show("Exception "+strError);
            }
            finally
            {
                command.Connection.Close();
            }

            // adjust Ordinal entry for any scheduled file with a bigger ordinal value.
            if (lRetVal)
            {
                // Closes the gap left in the schedule's ordering: if a schedule holds ordinals 0,
                // 1, 2, 3 and the file at 1 is deleted, the files at 2 and 3 become 1 and 2.
                command = new SqlCeCommand("UPDATE T_SFC_SCHEDULE_FILE SET ORDINAL = ORDINAL-1 WHERE SCHEDULE_ID = @scheduleId AND ORDINAL > @ordinal", m_Connection);
                command.Parameters.AddWithValue("@scheduleId", m_lScheduleId);
                command.Parameters.AddWithValue("@ordinal", (long)m_ulOrdinal);
                try
                {
                    command.Connection.Open();

                    command.ExecuteNonQuery();
                    lRetVal = true;
                }
                catch (Exception e)
                {
                    ErrorNumber = PredatorErrorCode.ERROR_UNKNOWN_EXCEPTION;
                    strError = e.ToString();
                    MessageBox.Show("Exception "+strError);
                }
                finally
                {
                    command.Connection.Close();
                }
            }

            // Releasing the connection here means later property changes stay in memory and no
            // longer try to write the deleted row.
            m_Connection.Close();
            m_Connection = null;

            // A false result that still carries ERROR_SUCCESS is reported as
            // ERROR_RECORD_NOT_FOUND, so callers never see failure paired with a success code.
            if (lRetVal == false && ErrorNumber == PredatorErrorCode.ERROR_SUCCESS)
            {
                ErrorNumber = PredatorErrorCode.ERROR_RECORD_NOT_FOUND;
            }
            return (lRetVal);
        }

        public Guid UniqueGuid
        {
            get
            {
                return (m_Guid);
            }
        }

        public string UniqueStrGuid
        {
            get
            {
                return (m_Guid.ToString());
            }
        }

        public long UniqueId
        {
            get
            {
                return (m_lId);
            }
        }

        public FileStatusCode FileStatus
        {
            get
            {
                return (m_FileStatus);
            }
            // This setter and the ones after it, except Ordinal, skip equal values and otherwise
            // rewrite the whole row, so setting five properties costs five round trips.
            set
            {
                if (m_FileStatus != value)
                {
                    m_FileStatus = value;

                    UpdateOurDatabaseRecord();
                }
            }
        }

        public UInt64 CurrentLoopCount
        {
            get
            {
                return (m_ulCurrLoopCount);
            }
            set
            {
                if (m_ulCurrLoopCount != value)
                {
                    m_ulCurrLoopCount = value;

                    UpdateOurDatabaseRecord();
                }
            }
        }
        public UInt64 TotalLoopCount
        {
            get
            {
                return (m_ulTotalLoopCount);
            }
            set
            {
                if (m_ulTotalLoopCount != value)
                {
                    m_ulTotalLoopCount = value;

                    UpdateOurDatabaseRecord();
                }
            }
        }

        public string CommandName
        {
            get
            {
                return (m_strCommandName);
            }
            set
            {
                if (m_strCommandName != value)
                {
                    m_strCommandName = value;

                    UpdateOurDatabaseRecord();
                }
            }
        }
        public string FileName
        {
            get
            {
                return (m_strFileName);
            }
            set
            {
                if (m_strFileName != value)
                {
                    m_strFileName = value;

                    UpdateOurDatabaseRecord();
                }
            }
        }
        public bool RemoveFileWhenCompleted
        {
            get
            {
                return (m_bRemoveWhenComplete);
            }
            set
            {
                if (m_bRemoveWhenComplete != value)
                {
                    m_bRemoveWhenComplete = value;

                    UpdateOurDatabaseRecord();
                }
            }
        }
        public bool OncePerRequest
        {
            get
            {
                return (m_bOncePerRequest);
            }
            set
            {
                if (m_bOncePerRequest != value)
                {
                    m_bOncePerRequest = value;

                    UpdateOurDatabaseRecord();
                }
            }
        }
        public bool SendForever
        {
            get
            {
                return (m_bSendForever);
            }
            set
            {
                if (m_bSendForever != value)
                {
                    m_bSendForever = value;

                    UpdateOurDatabaseRecord();
                }
            }
        }
        public UInt64 Ordinal
        {
            get
            {
                return (m_ulOrdinal);
            }
            // Unlike the other setters, this one does not write the row; a new ordinal is stored
            // only when another property change calls UpdateOurDatabaseRecord.
            set
            {
                m_ulOrdinal = value;
            }
        }

        // if the connection is not null, save eerything in our database
        // record.
        private void UpdateOurDatabaseRecord()
        {
            // Without a connection the change stays in memory only, which is what lets properties
            // be set before the connection is assigned.
            if (m_Connection == null)
            {
                return;
            }

            // select our order record from the table
            String query = "SELECT * FROM T_SFC_SCHEDULE_FILE WHERE SCHEDULE_FILE_ID = @id";

            // select our order record from the table
            SqlCeCommand command = new SqlCeCommand(query, m_Connection);
            command.Parameters.AddWithValue("@id", m_lId);
            try
            {
                
                command.Connection.Open();

                // set to read/write
                SqlCeResultSet res = command.ExecuteResultSet(ResultSetOptions.Scrollable | ResultSetOptions.Updatable);

                // Only the first matching row is updated; if no row has this id, nothing is
                // written and no error is raised.
                if (res.Read())
                {
                    // The schedule id, loop counts and ordinal are narrowed to Int32 for their
                    // columns.
                    res.SetInt32(CSF_SCHEDULE_ID, (int)m_lScheduleId);
                    res.SetGuid(CSF_SCHEDULE_FILE_PXPNODE_GUID, UniqueGuid);
                    // A null file name or command leaves the stored column value unchanged.
                    if (FileName != null)
                    {
                        res.SetString(CSF_FILE_NAME, FileName);
                    }
                    if (CommandName != null)
                    {
                        res.SetString(CSF_COMMAND, CommandName);
                    }
                    res.SetInt32(CSF_STATUS_CODE, (int)FileStatus);

                    // Booleans are stored as integers, 1 for true and 0 for false.
                    if (SendForever == true)
                    {
                        res.SetInt32(CSF_SEND_FOREVER, 1);
                    }
                    else
                    {
                        res.SetInt32(CSF_SEND_FOREVER, 0);
                    }
                    res.SetInt32(CSF_NUM_COPIES, (int)TotalLoopCount);
                    res.SetInt32(CSF_CUR_COPY, (int)CurrentLoopCount);

                    if (RemoveFileWhenCompleted == true)
                    {
                        res.SetInt32(CSF_REMOVE_WHEN_COMPLETE, 1);
                    }
                    else
                    {
                        res.SetInt32(CSF_REMOVE_WHEN_COMPLETE, 0);
                    }
                    if (OncePerRequest == true)
                    {
                        res.SetInt32(CSF_SEND_ONCE_PER_REQUEST, 1);
                    }
                    else
                    {
                        res.SetInt32(CSF_SEND_ONCE_PER_REQUEST, 0);
                    }
                    res.SetInt32(CSF_ORDINAL, (int)m_ulOrdinal);

                    // send this to the database!
                    res.Update();
                }
                res.Close();
                res.Dispose();
            }
            catch (Exception e)
            {
                // Failures are shown in a message box and then swallowed, so setters never report
                // a failed write to their caller.
                MessageBox.Show("Exception " + e.ToString());
            }
            finally
            {
                // The connection is closed after every update, so it is closed again for the next
                // caller.
                command.Connection.Close();
            }
        }

        // member variables
        internal long m_lId;
        /// <summary>
        /// Schedule the file belongs to; Delete uses it to limit the ordinal shift to that
        /// schedule's files.
        /// </summary>
        internal long       m_lScheduleId;
        /// <summary>
        /// Assigned from outside through Connection; the finalizer and Delete both close it and set
        /// it to null.
        /// </summary>
        SqlCeConnection     m_Connection;
        Guid                m_Guid;
        FileStatusCode      m_FileStatus;
        UInt64              m_ulCurrLoopCount;
        UInt64              m_ulTotalLoopCount;
        String              m_strCommandName;
        String              m_strFileName;
        bool                m_bRemoveWhenComplete;
        bool                m_bOncePerRequest;
        bool                m_bSendForever;
        UInt64              m_ulOrdinal;
    }
}

/*
 * Declares the COM dispatch interface for creating, connecting to, transacting on, querying and
 * destroying a SQL Server Compact database, together with the PredatorErrorCode values that the
 * PSchedule objects return. Each method reports its outcome as a bool plus an error code and error
 * text through out parameters. The properties expose the open connection, the current transaction
 * and the connection string.
 */
using System;
using System.Runtime.InteropServices;

namespace PSchedule
{
    // interface to logon/logoff from database
    [GuidAttribute("0FAF447F-A8FA-4ebe-8BFE-73289F486DCD")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPLogon
    {
	    /// <summary>
	    /// PreserveSig keeps the bool as the COM return value rather than turning failures into
	    /// HRESULT exceptions.
	    /// </summary>
	    [PreserveSig()]
	    bool CreateDatabase( String strDatabase,
						    String strPassword,
						    out PredatorErrorCode ErrorNumber, 
						    out String strError );
	    [PreserveSig()]
	    bool ConnectToDatabase( String strDatabase,
							    String strPassword,
							    out PredatorErrorCode ErrorNumber, 
							    out String strError );

	    [PreserveSig()]
	    bool OpenTransaction( out PredatorErrorCode ErrorNumber, 
						      out String strError );

	    [PreserveSig()]
	    bool DoSQLNonQuery(	String strSqlQuery, 
						    out PredatorErrorCode ErrorNumber, 
						    out String strError );
	
	    [PreserveSig()]
	    bool CommitTransaction( out PredatorErrorCode ErrorNumber, 
						        out String strError );

	    [PreserveSig()]
	    bool RollbackTransaction(   out PredatorErrorCode ErrorNumber, 
						            out String strError );
	
	    [PreserveSig()]
	    bool DisconnectFromDatabase(	out PredatorErrorCode ErrorNumber, 
									    out String strError );

	    [PreserveSig()]
	    bool DestroyDatabase(	String strDatabase,
							    String strPassword,
							    out PredatorErrorCode ErrorNumber, 
							    out String strError );

        // properties
        System.Data.SqlServerCe.SqlCeConnection Connection { get; }
        /// <summary>
        /// Exposes the open transaction so that other objects can enlist their commands in it.
        /// </summary>
        System.Data.SqlServerCe.SqlCeTransaction Transaction { get; }
        string ConnectionString { get; }
    
    };

    /////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// All possible success/error codes returned by Predator objects.
    /// </summary>
    /// 
    [Guid("FC60AD27-28B8-4dda-A93D-0BD850E0875B")]
    public enum PredatorErrorCode
    {
        /// <summary>
        /// Only the first value is fixed; the rest number upward by position, so
        /// ERROR_RECORD_NOT_FOUND is 6 and ERROR_UNKNOWN_EXCEPTION is 8. Inserting or reordering
        /// entries changes the numbers COM callers see.
        /// </summary>
        ERROR_SUCCESS = 0,
        ERROR_NOT_CONNECTED,                // database not connected to
        ERROR_ALREADY_CONNECTED,            // database already connected to
        ERROR_PREDATOR_TABLES_NOT_FOUND,
        ERROR_WRONG_THREAD,
        ERROR_REQUIRED_FIELD_MISSING,
        ERROR_RECORD_NOT_FOUND,
        ERROR_INVALID_VALUE,
        ERROR_UNKNOWN_EXCEPTION,
        ERROR_DATABASE_EXISTS, 
        ERROR_DATABASE_DOESNOTEXIST,
        ERROR_DATABASE_INVALIDLOGON,
        ERROR_DATABASE_UNABLETODELETE,
	    ERROR_IN_TRANSACTION,
	    ERROR_NOT_IN_TRANSACTION,
	    ERROR_NOT_LOCKED
    };
}

/*
 * Declares the COM dispatch interface for a schedule that uses a CLogon for database access. A
 * schedule can be created by name or attached by guid, guid string, name or numeric id. Its files
 * are read and written as CScheduleFile objects through an indexer, and the indexer and count are
 * declared between the lock and unlock calls.
 */
using System;
using System.Runtime.InteropServices;

namespace PSchedule
{
    [GuidAttribute("57637E68-AB5D-4a81-BA6C-A0CF420513DC")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPSchedule
    {
        // Logon property
        CLogon              Logon { set; get; }

        // create/attach/delete methods
        [PreserveSig()]
        bool Create(string strScheduleName, out PredatorErrorCode ErrorNumber, out string strError);
        [PreserveSig()]
        bool AttachGuid(Guid guid, out PredatorErrorCode ErrorNumber, out string strError);
        [PreserveSig()]
        bool AttachStrGuid(string strGuid, out PredatorErrorCode ErrorNumber, out string strError);
        [PreserveSig()]
        bool AttachName(string strName, out PredatorErrorCode ErrorNumber, out string strError);
        [PreserveSig()]
        bool AttachId(long lId, out PredatorErrorCode ErrorNumber, out string strError);
        [PreserveSig()]
        bool Delete(out PredatorErrorCode ErrorNumber, out string strError);

        Guid UniqueGuid { get; }
        string UniqueStrGuid { get; }
        string UniqueName { get; }
        long UniqueId { get; }

        // lock/unlock
        [PreserveSig()]
        bool LockScheduleFiles(out PredatorErrorCode ErrorNumber, out string strError);
        // get count and data
        long CountScheduleFiles { get; }
        /// <summary>
        /// Indexed by a long position from the schedule's file list, and CountScheduleFiles gives
        /// the number of entries.
        /// </summary>
        CScheduleFile this[long index] { get; set; }
        [PreserveSig()]
        bool UnLockScheduleFiles(out PredatorErrorCode ErrorNumber, out string strError);
    }
}

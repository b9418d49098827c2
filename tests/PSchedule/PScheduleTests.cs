/*
 * Exercises PSchedule's CLogon, CSchedule and CScheduleFile against a database file in a temporary
 * folder that each test instance creates and Dispose deletes. Each call reports a
 * PredatorErrorCode and a message through out parameters; the tests pass the message to
 * Assert.True as failure text and check the code after expected failures. The tests go from
 * connection and transaction rules, to schedules found by name, id or guid, to files kept per
 * schedule by ordinal, and to lock counting that needs no database.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PSchedule;
using Xunit;

namespace Program.Tests.PSchedule
{
    public class PScheduleTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own empty folder and
        /// database path.
        /// </summary>
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        private readonly string db;
        private PredatorErrorCode error;
        private string message;
        /// <summary>
        /// A Windows Forms timer ticks only while the thread runs a message loop, as a modal
        /// message box does, which is exactly when the closer is needed.
        /// </summary>
        private readonly Timer messageBoxCloser = new Timer { Interval = 100 };

        public PScheduleTests()
        {
            db = Path.Combine(dir, "schedule.sdf");
            // PSchedule shows its exceptions in message boxes: close them, so that a failure returns
            messageBoxCloser.Tick += (s, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(form => form.Close());
            messageBoxCloser.Start();
        }

        public void Dispose()
        {
            messageBoxCloser.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Creates the database with the password, then connects, failing the test with PSchedule's
        /// own message if either step returns false.
        /// </summary>
        private CLogon Connected(string password = "secret")
        {
            var logon = new CLogon();
            Assert.True(logon.CreateDatabase(db, password, out error, out message), message);
            Assert.True(logon.ConnectToDatabase(db, password, out error, out message), message);
            return logon;
        }

        [Fact]
        public void DatabaseLifecycle()
        {
            var logon = Connected();
            // A second connect on the same CLogon and a destroy while connected are both refused
            // with ERROR_ALREADY_CONNECTED.
            Assert.False(logon.ConnectToDatabase(db, "secret", out error, out message));
            Assert.Equal(PredatorErrorCode.ERROR_ALREADY_CONNECTED, error);
            Assert.False(logon.DestroyDatabase(db, "secret", out error, out message));
            Assert.Equal(PredatorErrorCode.ERROR_ALREADY_CONNECTED, error);
            Assert.True(logon.DisconnectFromDatabase(out error, out message));
            Assert.False(logon.DisconnectFromDatabase(out error, out message));
            Assert.Equal(PredatorErrorCode.ERROR_NOT_CONNECTED, error);

            // CreateDatabase refuses a file that already exists, even from a new CLogon.
            Assert.False(new CLogon().CreateDatabase(db, "secret", out error, out message));
            Assert.Equal(PredatorErrorCode.ERROR_DATABASE_EXISTS, error);

            var intruder = new CLogon();
            // Connecting with a wrong password succeeds; the failure shows only at the first
            // statement, as ERROR_UNKNOWN_EXCEPTION, so a true from ConnectToDatabase does not
            // prove the password.
            Assert.True(intruder.ConnectToDatabase(db, "wrong", out error, out message));
            Assert.False(intruder.DoSQLNonQuery("DELETE FROM T_SFC_SCHEDULE", out error, out message));
            Assert.Equal(PredatorErrorCode.ERROR_UNKNOWN_EXCEPTION, error);
            Assert.True(intruder.DisconnectFromDatabase(out error, out message));

            // Destroy works once disconnected, deletes the file, and reports
            // ERROR_DATABASE_DOESNOTEXIST when repeated.
            Assert.True(logon.DestroyDatabase(db, "secret", out error, out message));
            Assert.False(File.Exists(db));
            Assert.False(logon.DestroyDatabase(db, "secret", out error, out message));
            Assert.Equal(PredatorErrorCode.ERROR_DATABASE_DOESNOTEXIST, error);
        }

        [Fact]
        public void TransactionsCommitOrRollBack()
        {
            var logon = Connected("");
            var schedule = new CSchedule { Logon = logon };
            // Commit outside a transaction and a second OpenTransaction are both refused, so
            // transactions don't nest.
            Assert.False(logon.CommitTransaction(out error, out message));
            Assert.Equal(PredatorErrorCode.ERROR_NOT_IN_TRANSACTION, error);

            Assert.True(logon.OpenTransaction(out error, out message), message);
            Assert.False(logon.OpenTransaction(out error, out message));
            Assert.Equal(PredatorErrorCode.ERROR_IN_TRANSACTION, error);
            Assert.True(logon.DoSQLNonQuery("INSERT INTO T_SFC_SCHEDULE (SCHEDULE_PXPNODE_GUID, SCHEDULE_NAME) VALUES ('" + Guid.NewGuid() + "', 'kept')", out error, out message), message);
            Assert.True(logon.CommitTransaction(out error, out message), message);

            Assert.True(logon.OpenTransaction(out error, out message), message);
            Assert.True(logon.DoSQLNonQuery("INSERT INTO T_SFC_SCHEDULE (SCHEDULE_PXPNODE_GUID, SCHEDULE_NAME) VALUES ('" + Guid.NewGuid() + "', 'dropped')", out error, out message), message);
            // The uncommitted row is visible to AttachName, and a second CSchedule on the same
            // CLogon writes inside the same transaction, since the rollback removes its row too.
            Assert.True(schedule.AttachName("dropped", out error, out message), message);
            Assert.True(new CSchedule { Logon = logon }.Create("created inside", out error, out message), message);
            Assert.True(logon.RollbackTransaction(out error, out message), message);
            Assert.False(schedule.AttachName("created inside", out error, out message));

            Assert.True(schedule.AttachName("kept", out error, out message), message);
            Assert.False(schedule.AttachName("dropped", out error, out message));
            Assert.Equal(PredatorErrorCode.ERROR_RECORD_NOT_FOUND, error);
            // Malformed SQL reports ERROR_UNKNOWN_EXCEPTION instead of throwing.
            Assert.False(logon.DoSQLNonQuery("NOT SQL", out error, out message));
            Assert.Equal(PredatorErrorCode.ERROR_UNKNOWN_EXCEPTION, error);
        }

        [Fact]
        public void SchedulesAreCreatedAttachedAndDeleted()
        {
            var logon = Connected();
            var schedule = new CSchedule { Logon = logon };
            // The apostrophe checks that Create and AttachName carry quotes through their SQL.
            Assert.True(schedule.Create("it's mine", out error, out message), message);
            Assert.Equal("it's mine", schedule.UniqueName);
            long id = schedule.UniqueId;
            Guid guid = schedule.UniqueGuid;

            var other = new CSchedule { Logon = logon };
            Assert.True(other.AttachName("it's mine", out error, out message), message);
            Assert.Equal(guid, other.UniqueGuid);
            // The guid string may be upper case and still finds the record.
            Assert.True(other.AttachStrGuid(guid.ToString().ToUpperInvariant(), out error, out message), message);
            Assert.Equal(id, other.UniqueId);
            Assert.True(other.AttachId(id, out error, out message), message);
            Assert.Equal("it's mine", other.UniqueName);
            Assert.False(other.AttachName("none", out error, out message));
            Assert.Equal(PredatorErrorCode.ERROR_RECORD_NOT_FOUND, error);
            // A CSchedule with no Logon reports ERROR_NOT_CONNECTED instead of throwing.
            Assert.False(new CSchedule().Create("x", out error, out message));
            Assert.Equal(PredatorErrorCode.ERROR_NOT_CONNECTED, error);

            Assert.True(schedule.Delete(out error, out message), message);
            Assert.False(other.AttachId(id, out error, out message));
        }

        /// <summary>
        /// Builds a file with every field set except RemoveFileWhenCompleted, which stays false;
        /// Create's error and message are ignored, and the file is stored only when assigned to a
        /// schedule's ordinal.
        /// </summary>
        private static CScheduleFile NewFile(string name, FileStatusCode status)
        {
            var file = new CScheduleFile();
            file.Create(out PredatorErrorCode e, out string m);
            file.FileName = name;
            file.CommandName = "SEND " + name;
            file.FileStatus = status;
            file.SendForever = true;
            file.TotalLoopCount = 3;
            file.CurrentLoopCount = 1;
            file.OncePerRequest = true;
            return file;
        }

        [Fact]
        public void ScheduleFilesAreStoredByOrdinal()
        {
            var logon = Connected();
            var schedule = new CSchedule { Logon = logon };
            Assert.True(schedule.Create("files", out error, out message), message);
            var others = new CSchedule { Logon = logon };
            Assert.True(others.Create("others", out error, out message), message);
            // A second schedule with files at the same ordinals checks that ordinals are kept per
            // schedule.
            others[1] = NewFile("O8000", FileStatusCode.HOLD);
            others[2] = NewFile("O9000", FileStatusCode.HOLD);
            var first = NewFile("O1000", FileStatusCode.PENDING);
            schedule[1] = first;
            schedule[2] = NewFile("O2000", FileStatusCode.HOLD);
            schedule[3] = NewFile("O3000", FileStatusCode.HOLD);
            // Assigning an ordinal that already holds a file replaces it, so the count stays 3,
            // not 4.
            schedule[2] = NewFile("O2001", FileStatusCode.HOLD);
            Assert.Equal(3, schedule.CountScheduleFiles);

            CScheduleFile back = schedule[1];
            Assert.Equal(new object[] { "O1000", "SEND O1000", FileStatusCode.PENDING, true, 3UL, 1UL, false, true, 1UL },
                new object[] { back.FileName, back.CommandName, back.FileStatus, back.SendForever, back.TotalLoopCount, back.CurrentLoopCount, back.RemoveFileWhenCompleted, back.OncePerRequest, back.Ordinal });
            Assert.Equal("O2001", schedule[2].FileName);
            // An ordinal without a file gives null rather than an exception.
            Assert.Null(schedule[9]);

            // Setting properties on a fetched file writes them through, as the next fetch of
            // ordinal 1 shows, and the file keeps its guid.
            back.FileStatus = FileStatusCode.COMPLETED;
            back.RemoveFileWhenCompleted = true;
            Assert.Equal(FileStatusCode.COMPLETED, schedule[1].FileStatus);
            Assert.True(schedule[1].RemoveFileWhenCompleted);
            Assert.Equal(first.UniqueGuid, schedule[1].UniqueGuid);

            // Deleting ordinal 2 moves O3000 down from 3 to 2 with no gap left, while the other
            // schedule's ordinal 2 stays O9000.
            Assert.True(schedule[2].Delete(out error, out message), message);
            Assert.Equal(2, schedule.CountScheduleFiles);
            Assert.Equal("O3000", schedule[2].FileName);
            Assert.Null(schedule[3]);
            Assert.Equal("O9000", others[2].FileName);

            CScheduleFile open = schedule[1];
            // With its Connection already opened by the test, Delete fails with
            // ERROR_UNKNOWN_EXCEPTION and both files keep their ordinals.
            open.Connection.Open();
            Assert.False(open.Delete(out error, out message));
            Assert.Equal(PredatorErrorCode.ERROR_UNKNOWN_EXCEPTION, error);
            Assert.Equal(new[] { "O1000", "O3000" }, new[] { schedule[1].FileName, schedule[2].FileName });
        }

        [Fact]
        public void ScheduleFilesLockAndUnlockInPairs()
        {
            // Locks are counted and need no database: two locks need two unlocks, and a third
            // unlock fails with ERROR_NOT_LOCKED.
            var schedule = new CSchedule();
            Assert.True(schedule.LockScheduleFiles(out error, out message));
            Assert.True(schedule.LockScheduleFiles(out error, out message));
            Assert.True(schedule.UnLockScheduleFiles(out error, out message));
            Assert.True(schedule.UnLockScheduleFiles(out error, out message));
            Assert.False(schedule.UnLockScheduleFiles(out error, out message));
            Assert.Equal(PredatorErrorCode.ERROR_NOT_LOCKED, error);
        }
    }
}

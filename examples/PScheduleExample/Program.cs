// Creates a PSchedule database in the folder given as argument, fills a schedule with two files,
// reads them back, changes a status and destroys the database, printing each result.
using System;
using System.IO;
using PSchedule;

namespace PScheduleExample
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // The database file is the given folder, or the current directory if no argument is
            // given, joined with "PScheduleExample.sdf". For example, the argument "data" gives
            // "data\PScheduleExample.sdf" on Windows.
            string database = Path.Combine(args.Length > 0 ? args[0] : ".", "PScheduleExample.sdf");
            PredatorErrorCode error;
            string message;
            var logon = new CLogon();
            // Each call prints its bool result and error code. The message out value is
            // overwritten by every call and is never printed.
            Console.WriteLine("CreateDatabase: " + logon.CreateDatabase(database, "example", out error, out message) + " " + error);
            Console.WriteLine("ConnectToDatabase: " + logon.ConnectToDatabase(database, "example", out error, out message) + " " + error);

            // The schedule gets the logon that was connected just above. Create runs before any
            // file is stored into it.
            var schedule = new CSchedule { Logon = logon };
            Console.WriteLine("Create schedule: " + schedule.Create("Morning", out error, out message) + " id " + schedule.UniqueId);
            for (int i = 1; i <= 2; i++)
            {
                var file = new CScheduleFile();
                file.Create(out error, out message);
                file.FileName = "O100" + i;
                file.CommandName = "SEND";
                // The loop counter is used as the loop count, so file 1 gets 1 copy and file 2
                // gets 2.
                file.TotalLoopCount = (ulong)i;
                // The files are stored at indexes 1 and 2 and read back below through the same
                // indexes.
                schedule[i] = file;
            }
            Console.WriteLine("CountScheduleFiles: " + schedule.CountScheduleFiles);
            for (int i = 1; i <= 2; i++)
            {
                CScheduleFile file = schedule[i];
                Console.WriteLine("  " + file.Ordinal + ": " + file.FileName + " " + file.CommandName + " copies " + file.TotalLoopCount + " " + file.FileStatus);
            }
            // The status is set on the file that schedule[1] returns. The next line then reads
            // schedule[1] again to show the status it now reports.
            schedule[1].FileStatus = FileStatusCode.COMPLETED;
            Console.WriteLine("status of 1 now: " + schedule[1].FileStatus);

            // The disconnect runs before DestroyDatabase, and its error code is not printed.
            Console.WriteLine("DisconnectFromDatabase: " + logon.DisconnectFromDatabase(out error, out message));
            Console.WriteLine("DestroyDatabase: " + logon.DestroyDatabase(database, "example", out error, out message) + " " + error);
        }
    }
}

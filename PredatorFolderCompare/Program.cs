/*
 * Reads up to two folder paths from the command line and runs the message loop with a Main
 * instance built from them.
 */
using System;
using System.Windows.Forms;

namespace PredatorFolderCompare
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Element 0 is the program path, and any missing folder stays an empty string.
            string[] args = Environment.GetCommandLineArgs();
            string dir1 = "";
            string dir2 = "";
            if(args.Length>1)
                dir1 = args[1];
            if (args.Length > 2)
                dir2 = args[2];
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main(dir1,dir2));
        }
    }
}

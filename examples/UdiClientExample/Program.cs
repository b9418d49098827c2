// Connects UdiClient to a UDI server (default 127.0.0.1 1391, e.g. the stand-in stubs/UdiServer)
// and runs its jobs: version, a number and a string, upload, directory listing, download.
using System;
using System.IO;
using System.Net;
using ZaldaNo.Udi.Client;

namespace UdiClientExample
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            IPAddress address = IPAddress.Parse(args.Length > 0 ? args[0] : "127.0.0.1");
            int port = args.Length > 1 ? int.Parse(args[1]) : 1391;
            // The same six indexes, all 1, are passed to both the set and the get of number 100
            // and string 101.
            int[] indexes = { 1, 1, 1, 1, 1, 1 };

            // The using block disposes the client when the jobs end, even if one of them throws.
            using (var client = new UdiClient(address, port, 10, false))
            {
                Console.WriteLine("UDI version: " + client.GetUdiVersion());

                client.SetNumber(100, indexes, 12.5);
                Console.WriteLine("number: " + string.Join(", ", client.GetNumber(100, indexes)));

                client.SetString(101, indexes, "hello", "UDI");
                Console.WriteLine("string: " + string.Join("|", client.GetString(101, indexes)));

                // GetTempFileName creates an empty temporary file. It is filled with a short NC
                // program, uploaded, reused as the target of the download and deleted at the end.
                string local = Path.GetTempFileName();
                File.WriteAllText(local, "%\nO1000\nG0 X0 Y0\nM30\n%\n");
                client.TransferFile(local, @"NC_MEMORY\1\O1000", true);
                Console.WriteLine("directory: " + string.Join(", ", client.ReadDirectory(@"NC_MEMORY\1\", false)));

                client.ReceiveFile(@"NC_MEMORY\1\O1000", local);
                // Newlines become spaces so the downloaded text prints on one line.
                Console.WriteLine("downloaded: " + File.ReadAllText(local).Replace("\n", " "));
                File.Delete(local);
            }
        }
    }
}

// Stand-in for the UDI server of a CNC machine (a console program, not the maker's server):
// it speaks the UDI protocol of shared/UDI-PROTOCOL.md on 127.0.0.1 with ZaldaNo.Udi.Protocol's server-side classes,
// keeps written values, serves a folder as the machine's files and pushes hot links.
// Start: mono UdiServer.exe [port (1391; 0 = any free port)] [folder (./UdiServerFiles)]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ZaldaNo.Udi.Protocol;
using ZaldaNo.Udi.Protocol.VpsSetup;

namespace ZaldaNo.Udi.Server
{
    public class UdiServer
    {
        private const int MaxReplyData = UdiDefinitions.MaxReceiveLength - 44;

        private class StoredValue
        {
            public string[] Strings;
            public double[] Numbers;
        }

        private class Connection
        {
            public Socket Socket;
            public string Argument = string.Empty;
            public FileStream Upload;
            public long UploadRemaining;
        }

        private readonly object m_lock = new object();
        private readonly string m_root;
        private readonly Dictionary<string, StoredValue> m_values = new Dictionary<string, StoredValue>();
        private readonly Dictionary<string, List<KeyValuePair<Connection, int>>> m_hotLinks = new Dictionary<string, List<KeyValuePair<Connection, int>>>();
        private readonly Dictionary<int, string> m_selectedPrograms = new Dictionary<int, string>();
        private bool m_enableFileDeletionByMappsConfig;

        public UdiServer(string root)
        {
            m_root = Path.GetFullPath(root);
            Directory.CreateDirectory(Path.Combine(m_root, "NC_MEMORY", "1"));
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : UdiDefinitions.DefaultUdiPortNumber;
            string root = args.Length > 1 ? args[1] : "UdiServerFiles";
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("UdiServer listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            var server = new UdiServer(root);
            while (true)
            {
                var connection = new Connection { Socket = listener.AcceptSocket() };
                new Thread(() => server.Serve(connection)) { IsBackground = true }.Start();
            }
        }

        private void Serve(Connection connection)
        {
            try
            {
                MessageReceiveState state;
                UdiRawClientMessage request;
                while ((request = UdiRawClientMessage.Receive(connection.Socket, 0, out state)) != null)
                {
                    lock (m_lock)
                    {
                        Send(connection, Handle(connection, request));
                    }
                }
            }
            finally
            {
                lock (m_lock)
                {
                    foreach (var links in m_hotLinks.Values)
                    {
                        links.RemoveAll(link => link.Key == connection);
                    }
                    connection.Upload?.Dispose();
                }
                connection.Socket.Close();
            }
        }

        private static void Send(Connection connection, IUdiMessage message)
        {
            try
            {
                connection.Socket.Send(message.CreateSendBuffer().ToArray());
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private static string Key(int parameterId, IList<int> indexes)
        {
            return parameterId + ":" + string.Join(",", indexes);
        }

        private IUdiMessage Handle(Connection connection, UdiRawClientMessage request)
        {
            int p = request.ParameterId;
            int job = request.JobId;
            // 引数は要求のデータ、なければ FREE_CONST に書かれたもの
            string argument = request.Data != null && job != UdiJobID.DATA_WRITE ? request.GetDataAsRawString() : connection.Argument;
            VpsFreeConstSpecifier command;
            VpsFreeConstSpecifier.TryParse(argument, VpsSetupDirKind.VpsHead1, VpsSetupFileKind.VpsFileHead1, out command);
            UdiError error;
            try
            {
                if (job == UdiJobID.DATA_WRITE)
                {
                    error = Write(connection, request, command);
                }
                else if (p == UdiParameterID.SEND_JOB)
                {
                    error = RunJob(job, argument.Split('|'));
                }
                else if (p == UdiParameterID.UNREG_HOT)
                {
                    error = UnregisterHotLink(connection, -job);
                }
                else
                {
                    return Read(connection, request, argument, command);
                }
            }
            catch (IOException)
            {
                error = UdiError.CANNOT_OPEN_FILE;
            }
            catch (UnauthorizedAccessException)
            {
                error = UdiError.CANNOT_OPEN_FILE;
            }
            return new UdiRawServerMessage(p, request.Indexes, null, job, (int)error);
        }

        private UdiError Write(Connection connection, UdiRawClientMessage request, VpsFreeConstSpecifier command)
        {
            byte[] data = request.Data?.ToArray() ?? new byte[0];
            switch (request.ParameterId)
            {
                case UdiParameterID.FREE_CONST:
                    connection.Argument = request.GetDataAsRawString();
                    return BeginUpload(connection, connection.Argument.Split('|'));
                case UdiParameterID.TRANS_FILE:
                    if (connection.Upload == null || data.Length > connection.UploadRemaining)
                    {
                        return UdiError.CANNOT_OPEN_FILE;
                    }
                    connection.Upload.Write(data, 0, data.Length);
                    connection.UploadRemaining -= data.Length;
                    if (connection.UploadRemaining == 0)
                    {
                        connection.Upload.Dispose();
                        connection.Upload = null;
                    }
                    return UdiError.SUCCESS;
            }

            var value = new StoredValue();
            if (data.Length > 0 && data[data.Length - 1] == 0)
            {
                value.Strings = request.GetDataAsString().ToArray();
            }
            else
            {
                try
                {
                    value.Numbers = request.GetDataAsDouble().ToArray();
                }
                catch (FormatException)
                {
                    return UdiError.TRANSLATION_FAILED;
                }
            }

            if (command is SetEnableFileDeletionByMappsConfigSpecifier && request.ParameterId == UdiParameterID.FREE_INT && value.Numbers != null)
            {
                m_enableFileDeletionByMappsConfig = value.Numbers[0] != 0;
                Console.WriteLine("EnableFileDeletionByMappsConfig " + m_enableFileDeletionByMappsConfig);
                return UdiError.SUCCESS;
            }

            string key = Key(request.ParameterId, request.Indexes);
            m_values[key] = value;
            List<KeyValuePair<Connection, int>> links;
            if (m_hotLinks.TryGetValue(key, out links))
            {
                foreach (var link in links.ToList())
                {
                    Send(link.Key, Reply(request.ParameterId, request.Indexes, value, link.Value));
                }
            }
            return UdiError.SUCCESS;
        }

        // 「送信先|長さ|上書き」のヘッダーでファイル送信を始める
        private UdiError BeginUpload(Connection connection, string[] items)
        {
            long length;
            string path = items.Length == 3 ? LocalFile(items[0]) : null;
            if (path == null || !long.TryParse(items[1], NumberStyles.None, CultureInfo.InvariantCulture, out length))
            {
                return UdiError.SUCCESS;
            }
            if (File.Exists(path) && items[2] != "1")
            {
                return UdiError.FILE_EXISTS;
            }
            if (!Directory.Exists(Path.GetDirectoryName(path)))
            {
                return UdiError.DESTINATION_NOT_FOUND;
            }
            connection.Upload?.Dispose();
            connection.Upload = new FileStream(path, FileMode.Create, FileAccess.Write);
            connection.UploadRemaining = length;
            if (length == 0)
            {
                connection.Upload.Dispose();
                connection.Upload = null;
            }
            return UdiError.SUCCESS;
        }

        private UdiError RunJob(int job, string[] items)
        {
            if (job == UdiJobID.SEL_PROG)
            {
                int head;
                string path = items.Length == 3 ? LocalFile(items[1]) : null;
                if (path == null || !File.Exists(path) || !int.TryParse(items[0], NumberStyles.None, CultureInfo.InvariantCulture, out head))
                {
                    return UdiError.SELECT_PROG_FAILED;
                }
                m_selectedPrograms[head] = items[1];
                Console.WriteLine("Head " + head + " selected " + items[1]);
                return UdiError.SUCCESS;
            }
            if (job == UdiJobID.DIR_DEL)
            {
                string dir = items.Length == 2 ? LocalDirectory(items[0]) : null;
                if (dir == null || !Directory.Exists(dir))
                {
                    return UdiError.CANNOT_OPEN_DIRECTORY;
                }
                if (items[1] != "1" && Directory.EnumerateFileSystemEntries(dir).Any())
                {
                    return UdiError.CANT_DELETE_DIRECTORY;
                }
                Directory.Delete(dir, true);
                return UdiError.SUCCESS;
            }
            return UdiError.TRANSLATION_FAILED;
        }

        private UdiError UnregisterHotLink(Connection connection, int hotLinkId)
        {
            int removed = m_hotLinks.Values.Sum(links => links.RemoveAll(link => link.Key == connection && link.Value == hotLinkId));
            return removed > 0 ? UdiError.SUCCESS : UdiError.UNREG_HOTLINK_FAILED;
        }

        private IUdiMessage Read(Connection connection, UdiRawClientMessage request, string argument, VpsFreeConstSpecifier command)
        {
            int p = request.ParameterId;
            int job = request.JobId;
            string[] items = argument.Split('|');
            if (p == UdiParameterID.FREE_STRING && command is VpsFreeConstVersionSpecifier)
            {
                return new UdiServerStringMessage(p, request.Indexes, ((VpsFreeConstVersionSpecifier)command).Version, job, 0);
            }
            if (p == UdiParameterID.DIR_READ)
            {
                string dir = items.Length == 2 ? LocalDirectory(items[0]) : null;
                if (dir == null || !Directory.Exists(dir))
                {
                    return new UdiRawServerMessage(p, request.Indexes, null, job, (int)UdiError.CANNOT_OPEN_DIRECTORY);
                }
                var option = items[1] == "1" ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
                var names = Directory.GetFileSystemEntries(dir, "*", option)
                    .Select(entry => entry.Substring(dir.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '\\')
                        + (Directory.Exists(entry) ? "\\" : ""))
                    .OrderBy(name => name, StringComparer.Ordinal).ToList();
                return new UdiServerStringMessage(p, request.Indexes, names, job, 0);
            }
            if (p == UdiParameterID.RECV_FILE)
            {
                string path = LocalFile(argument);
                if (path == null || !File.Exists(path))
                {
                    return new UdiRawServerMessage(p, request.Indexes, null, job, (int)UdiError.SOURCE_NOT_FOUND);
                }
                if (new FileInfo(path).Length > MaxReplyData)
                {
                    return new UdiRawServerMessage(p, request.Indexes, null, job, (int)UdiError.RECV_FAULT);
                }
                return new UdiRawServerMessage(p, request.Indexes, File.ReadAllBytes(path), job, 0);
            }

            string key = Key(p, request.Indexes);
            StoredValue value;
            if (!m_values.TryGetValue(key, out value))
            {
                return new UdiRawServerMessage(p, request.Indexes, null, job, (int)UdiError.NODE_NOT_FOUND);
            }
            if (job > 0 && job < UdiJobID.DATA_WRITE)
            {
                List<KeyValuePair<Connection, int>> links;
                if (!m_hotLinks.TryGetValue(key, out links))
                {
                    m_hotLinks[key] = links = new List<KeyValuePair<Connection, int>>();
                }
                if (m_hotLinks.Values.Any(list => list.Any(link => link.Key == connection && link.Value == job)))
                {
                    return new UdiRawServerMessage(p, request.Indexes, null, job, (int)UdiError.HOTLINK_EXISTS);
                }
                links.Add(new KeyValuePair<Connection, int>(connection, job));
            }
            return Reply(p, request.Indexes, value, job);
        }

        private static IUdiMessage Reply(int parameterId, IList<int> indexes, StoredValue value, int job)
        {
            if (value.Strings != null)
            {
                return new UdiServerStringMessage(parameterId, indexes, value.Strings, job, 0);
            }
            return new UdiServerDoubleMessage(parameterId, indexes, value.Numbers, job, 0);
        }

        // NC_MEMORY\ヘッド\[サブディレクトリ\]ファイル、または VPS:// のファイルパスをフォルダー内のパスにする
        private string LocalFile(string pathName)
        {
            try
            {
                var nc = UdiNCPathSpecifier.ConvertFilePath(pathName);
                if (nc != null)
                {
                    return Path.Combine(m_root, "NC_MEMORY", nc.HeadNumber.ToString(CultureInfo.InvariantCulture), nc.DirName, nc.FileName);
                }
                var vps = UdiVpsPathSpecifier.ConvertFilePath(pathName, VpsSetupDirKind.VpsHead1, VpsSetupFileKind.VpsFileHead1);
                if (vps != null && vps.IsValid(false))
                {
                    return Path.Combine(m_root, "VPS", vps.DirType.ToString(), vps.FileName);
                }
            }
            catch (ArgumentException)
            {
            }
            return null;
        }

        private string LocalDirectory(string pathName)
        {
            try
            {
                var nc = UdiNCPathSpecifier.ConvertDirectoryPath(pathName);
                if (nc != null)
                {
                    return Path.Combine(m_root, "NC_MEMORY", nc.HeadNumber.ToString(CultureInfo.InvariantCulture), nc.DirName);
                }
                var vps = UdiVpsPathSpecifier.ConvertDirectoryPath(pathName, VpsSetupDirKind.VpsHead1);
                if (vps != null)
                {
                    return Path.Combine(m_root, "VPS", vps.DirType.ToString());
                }
            }
            catch (ArgumentException)
            {
            }
            return null;
        }
    }
}

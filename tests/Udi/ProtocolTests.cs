/*
 * Exercises the UDI wire messages over a real loopback TCP connection, and the parsers that turn
 * NC memory, VPS, free-constant and address-id strings into specifier objects. WithSocketPair
 * hands each test a connected client and server socket. The message tests send a buffer from
 * CreateSendBuffer on one end and decode it with the matching Receive on the other, checking the
 * decoded fields and how corrupt, short or closed input is reported. The path tests feed valid and
 * invalid strings and record which give null, false or an exception.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;
using ZaldaNo.Udi.Protocol;
using ZaldaNo.Udi.Protocol.VpsSetup;

namespace Program.Tests.Udi
{
    public class ProtocolTests
    {
        /// <summary>
        /// Every message in the round-trip test carries this array, so each decoded Indexes can be
        /// compared with it.
        /// </summary>
        private static readonly int[] Idx = { 1, 2, 3, 4, 5, 6 };

        private static void WithSocketPair(Action<Socket, Socket> test)
        {
            // Port 0 lets the system choose a free port, which is read back from LocalEndpoint
            // before connecting.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using (var client = new TcpClient())
            {
                // Connect returns once the listener's backlog has queued the connection, so
                // AcceptSocket afterwards gets the server end without a second thread.
                client.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                using (Socket server = listener.AcceptSocket())
                    test(client.Client, server);
            }
            listener.Stop();
        }

        [Fact]
        public void RequestsAndRepliesRoundTripWithTheirChecksum()
        {
            WithSocketPair((client, server) =>
            {
                byte[] request = new UdiRawClientMessage(7, Idx, 1000000, Encoding.UTF8.GetBytes("1.5|2")).CreateSendBuffer().ToArray();
                // The leading int is the total length, 45. The four bytes at offset 41 are a
                // checksum over the 37 bytes between, summed as signed bytes so values above 127
                // count as negative. 37 = 4 + 24 + 4 + 5 fits a parameter id, six int indexes, a
                // job id and the five UTF-8 bytes of "1.5|2".
                Assert.Equal(45, BitConverter.ToInt32(request, 0));
                Assert.Equal(request.Skip(4).Take(37).Sum(b => (sbyte)b), BitConverter.ToInt32(request, 41));
                client.Send(request);
                // Receive reads from the server socket with 1000 as its timeout argument and
                // reports through state whether a message arrived.
                var received = UdiRawClientMessage.Receive(server, 1000, out MessageReceiveState state);
                Assert.Equal(MessageReceiveState.Received, state);
                Assert.Equal(new object[] { 7, 1000000 }, new object[] { received.ParameterId, received.JobId });
                Assert.Equal(Idx, received.Indexes);
                // The text payload "1.5|2" comes back from GetDataAsDouble as 1.5 and 2.0.
                Assert.Equal(new[] { 1.5, 2.0 }, received.GetDataAsDouble());

                // Every typed server message is read back through UdiRawServerMessage.Receive, and
                // the test then picks the accessor that matches the payload.
                server.Send(new UdiServerDoubleMessage(7, Idx, new[] { 1.5, -2.0 }, 5, 0).CreateSendBuffer().ToArray());
                var doubles = UdiRawServerMessage.Receive(client);
                Assert.Equal(new object[] { 7, 5, 0 }, new object[] { doubles.ParameterId, doubles.JobId, doubles.ErrorCode });
                Assert.Equal(Idx, doubles.Indexes);
                Assert.Equal(new[] { 1.5, -2.0 }, doubles.GetDataAsDouble());

                // A non-zero error code such as -3007 travels alongside the data rather than
                // replacing it, and the non-ASCII "β" survives the string encoding.
                server.Send(new UdiServerStringMessage(3, Idx, new[] { "a", "β" }, 0, -3007).CreateSendBuffer().ToArray());
                var strings = UdiRawServerMessage.Receive(client);
                Assert.Equal(new[] { "a", "β" }, strings.GetDataAsString());
                Assert.Equal(-3007, strings.ErrorCode);

                // Int payloads are also readable through GetDataAsDouble, yielding 3.0 and -4.0.
                server.Send(new UdiServerIntMessage(5, Idx, new[] { 3, -4 }, 0, 0).CreateSendBuffer().ToArray());
                Assert.Equal(new[] { 3.0, -4.0 }, UdiRawServerMessage.Receive(client).GetDataAsDouble());

                // A raw message carries its bytes unchanged, readable through Data.
                server.Send(new UdiRawServerMessage(11, Idx, new byte[] { 9, 8 }, 0, 0).CreateSendBuffer().ToArray());
                Assert.Equal(new byte[] { 9, 8 }, UdiRawServerMessage.Receive(client).Data);

                // Changing one byte after CreateSendBuffer has computed the checksum makes Receive
                // return null rather than a message with wrong data.
                byte[] corrupt = new UdiServerDoubleMessage(7, Idx, new[] { 1.0 }, 0, 0).CreateSendBuffer().ToArray();
                corrupt[33]++;
                server.Send(corrupt);
                Assert.Null(UdiRawServerMessage.Receive(client));
            });
        }

        [Fact]
        public void ShortOrSilentRequestsAreRejected()
        {
            WithSocketPair((client, server) =>
            {
                // Only a four-byte int 12 is sent with nothing after it, and Receive returns null
                // for it.
                client.Send(BitConverter.GetBytes(12));
                Assert.Null(UdiRawClientMessage.Receive(server, 1000, out MessageReceiveState state));
            });
            WithSocketPair((client, server) =>
            {
                // Closing the client before anything is sent makes the server side see end of
                // stream, which is reported as Closed.
                client.Close();
                Assert.Null(UdiRawClientMessage.Receive(server, 1000, out MessageReceiveState state));
                Assert.Equal(MessageReceiveState.Closed, state);
            });
        }

        [Fact]
        public void NcPathsParse()
        {
            // ConvertFilePath splits out the head number, an optional subdirectory and the file
            // name. RebuildPathName joins them back, and GetDirectoryName keeps the trailing
            // backslash.
            var file = UdiNCPathSpecifier.ConvertFilePath(@"NC_MEMORY\2\SUB\O1000");
            Assert.Equal(new object[] { UdiNCPathType.File, 2, "SUB", "O1000" }, new object[] { file.PathType, file.HeadNumber, file.DirName, file.FileName });
            Assert.Equal(@"NC_MEMORY\2\SUB\O1000", file.RebuildPathName());
            Assert.Equal(@"NC_MEMORY\2\SUB\", file.GetDirectoryName());
            // Forward slashes also parse, giving an empty DirName when there is no subdirectory,
            // although IsValidDeviceName below rejects that same string.
            Assert.Equal("", UdiNCPathSpecifier.ConvertFilePath("NC_MEMORY/1/O1").DirName);
            // Null covers a missing file name, a device other than NC_MEMORY, a non-numeric head
            // and a second subdirectory level; only the empty string throws.
            Assert.Null(UdiNCPathSpecifier.ConvertFilePath(@"NC_MEMORY\1\"));
            Assert.Null(UdiNCPathSpecifier.ConvertFilePath(@"USB\1\O1"));
            Assert.Null(UdiNCPathSpecifier.ConvertFilePath(@"NC_MEMORY\x\O1"));
            Assert.Null(UdiNCPathSpecifier.ConvertFilePath(@"NC_MEMORY\1\A\B\C"));
            Assert.Throws<ArgumentException>(() => UdiNCPathSpecifier.ConvertFilePath(""));

            // Paths ending in a backslash give RootDirectory or SubDirectory, while paths ending
            // in a file name give null.
            Assert.Equal(UdiNCPathType.RootDirectory, UdiNCPathSpecifier.ConvertDirectoryPath(@"NC_MEMORY\1\").PathType);
            var dir = UdiNCPathSpecifier.ConvertDirectoryPath(@"NC_MEMORY\1\SUB\");
            Assert.Equal(new object[] { UdiNCPathType.SubDirectory, "SUB" }, new object[] { dir.PathType, dir.DirName });
            Assert.Null(UdiNCPathSpecifier.ConvertDirectoryPath(@"NC_MEMORY\1\SUB\O1"));
            Assert.Null(UdiNCPathSpecifier.ConvertDirectoryPath(@"NC_MEMORY\1\O1"));
            Assert.True(UdiNCPathSpecifier.IsValidDeviceName(@"NC_MEMORY\1\O1"));
            Assert.False(UdiNCPathSpecifier.IsValidDeviceName("NC_MEMORY/1/O1"));
        }

        [Fact]
        public void VpsPathsParse()
        {
            // The head segment fixes DirType and FileType. When the segment reads Main, as on the
            // next line, the dir kind passed in is used instead.
            var vps = UdiVpsPathSpecifier.ConvertFilePath("VPS://VPS/Head1/a.vps", VpsSetupDirKind.Unknown, VpsSetupFileKind.Unknown);
            Assert.Equal(new object[] { VpsSetupDirKind.VpsHead1, VpsSetupFileKind.VpsFileHead1, "a.vps", true }, new object[] { vps.DirType, vps.FileType, vps.FileName, vps.IsValid(true) });
            Assert.Equal(VpsSetupDirKind.VpsHead2, UdiVpsPathSpecifier.ConvertFilePath("VPS://VPS/Main/a.vps", VpsSetupDirKind.VpsHead2, VpsSetupFileKind.VpsFileHead2).DirType);

            // A ":Program" suffix names a program inside a VPS file. IsValid(true) rejects that
            // kind and IsValid(false) accepts it, the reverse of the ProgramHeadAuto path below.
            var inVps = UdiVpsPathSpecifier.ConvertFilePath("VPS://VPS/Head1/O1:Program", VpsSetupDirKind.Unknown, VpsSetupFileKind.Unknown);
            Assert.Equal(VpsSetupFileKind.ProgramHead1InVpsFileHead1, inVps.FileType);
            Assert.False(inVps.IsValid(true));
            Assert.True(inVps.IsValid(false));
            // Under HeadMulti a numeric suffix selects the head, here head 3. A head suffix under
            // Main with a VpsHead1 default yields null.
            Assert.Equal(VpsSetupFileKind.ProgramHead3InVpsFileHeadMulti, UdiVpsPathSpecifier.ConvertFilePath("VPS://VPS/HeadMulti/O1:3", VpsSetupDirKind.Unknown, VpsSetupFileKind.Unknown).FileType);
            Assert.Null(UdiVpsPathSpecifier.ConvertFilePath("VPS://VPS/Main/O1:2", VpsSetupDirKind.VpsHead1, VpsSetupFileKind.Unknown));

            Assert.Equal(VpsSetupFileKind.ProgramM198, UdiVpsPathSpecifier.ConvertFilePath("VPS://Program/M198/O1", VpsSetupDirKind.Unknown, VpsSetupFileKind.Unknown).FileType);
            var auto = UdiVpsPathSpecifier.ConvertFilePath("VPS://ProgramHeadAuto/L/O1", VpsSetupDirKind.Unknown, VpsSetupFileKind.Unknown);
            Assert.Equal(new object[] { VpsSetupDirKind.ProgramHeadL, true, false }, new object[] { auto.DirType, auto.IsValid(true), auto.IsValid(false) });

            // ": :" separates the source VPS files of a merged program. These parse to a
            // MergedNCProgramPathSpecifier that holds the names in order and takes DirType from
            // the head segment.
            var merged = Assert.IsType<MergedNCProgramPathSpecifier>(UdiVpsPathSpecifier.ConvertFilePath("VPS://MergedProgram/Head2/a.vps: :b.vps", VpsSetupDirKind.Unknown, VpsSetupFileKind.Unknown));
            Assert.Equal(new[] { "a.vps", "b.vps" }, merged.MergedNCProgramSourceVpsList);
            Assert.Equal(VpsSetupDirKind.VpsHead2, merged.DirType);
            // An unknown scheme, or a head outside the known kinds such as Head9, gives null.
            Assert.Null(UdiVpsPathSpecifier.ConvertFilePath("FTP://VPS/Head1/a.vps", VpsSetupDirKind.Unknown, VpsSetupFileKind.Unknown));
            Assert.Null(UdiVpsPathSpecifier.ConvertFilePath("VPS://VPS/Head9/a.vps", VpsSetupDirKind.Unknown, VpsSetupFileKind.Unknown));

            var dir = UdiVpsPathSpecifier.ConvertDirectoryPath("VPS://VPS/Head3", VpsSetupDirKind.Unknown);
            Assert.Equal(new object[] { true, VpsSetupDirKind.VpsHead3 }, new object[] { dir.IsDirectory, dir.DirType });
            Assert.Equal(VpsSetupDirKind.ProgramM198, UdiVpsPathSpecifier.ConvertDirectoryPath("VPS://Program/M198", VpsSetupDirKind.Unknown).DirType);
            Assert.Null(UdiVpsPathSpecifier.ConvertDirectoryPath("VPS://Program/1", VpsSetupDirKind.Unknown));
        }

        [Fact]
        public void FreeConstCommandsAndAddressIdsParse()
        {
            VpsFreeConstSpecifier command;
            Assert.True(VpsFreeConstSpecifier.TryParse("VPS_FREE_CONST://Version", VpsSetupDirKind.Unknown, VpsSetupFileKind.Unknown, out command));
            Assert.Equal("2.5", Assert.IsType<VpsFreeConstVersionSpecifier>(command).Version);
            // List commands end in a slash, and Main again takes its DirType from the kind passed
            // in, here VpsHead2.
            Assert.True(VpsFreeConstSpecifier.TryParse("VPS_FREE_CONST://ListVpsFiles/Main/", VpsSetupDirKind.VpsHead2, VpsSetupFileKind.Unknown, out command));
            Assert.Equal(VpsSetupDirKind.VpsHead2, Assert.IsType<ListFilesSpecifier>(command).DirType);
            Assert.True(VpsFreeConstSpecifier.TryParse("VPS_FREE_CONST://ListProgramFiles/M198/", VpsSetupDirKind.Unknown, VpsSetupFileKind.Unknown, out command));
            Assert.Equal(VpsSetupDirKind.ProgramM198, ((ListFilesSpecifier)command).DirType);
            Assert.True(VpsFreeConstSpecifier.TryParse("VPS_FREE_CONST://ListProgramsInVpsFile/Head1/a.vps", VpsSetupDirKind.Unknown, VpsSetupFileKind.Unknown, out command));
            var programs = Assert.IsType<ListProgramsInFileSpecifier>(command);
            Assert.Equal(new object[] { VpsSetupFileKind.VpsFileHead1, "a.vps" }, new object[] { programs.FileKind, programs.FileName });
            Assert.True(VpsFreeConstSpecifier.TryParse("VPS_FREE_CONST://SetEnableFileDeletionByMappsConfig", VpsSetupDirKind.Unknown, VpsSetupFileKind.Unknown, out command));
            Assert.IsType<SetEnableFileDeletionByMappsConfigSpecifier>(command);
            // Each rejected form returns false and sets command to null: an empty string, a list
            // command without its trailing slash, an unknown command, another scheme, and Version
            // with an extra segment.
            foreach (string bad in new[] { "", "VPS_FREE_CONST://ListVpsFiles/Head2", "VPS_FREE_CONST://Unknown", "OTHER://Version", "VPS_FREE_CONST://Version/1" })
            {
                Assert.False(VpsFreeConstSpecifier.TryParse(bad, VpsSetupDirKind.Unknown, VpsSetupFileKind.Unknown, out command));
                Assert.Null(command);
            }

            // "AddressId:" must be followed by exactly one value. A missing colon, another prefix
            // or a second colon gives false, while an empty value throws ArgumentException and
            // null throws ArgumentNullException.
            Assert.True(UdiAddressIdSpecifier.TryParse("AddressId:2001012921340001", out UdiAddressIdSpecifier address));
            Assert.Equal("2001012921340001", address.AddressId);
            foreach (string bad in new[] { "AddressId", "Address:1", "AddressId:1:2" })
                Assert.False(UdiAddressIdSpecifier.TryParse(bad, out address));
            Assert.Throws<ArgumentException>(() => UdiAddressIdSpecifier.TryParse("AddressId:", out address));
            Assert.Throws<ArgumentNullException>(() => UdiAddressIdSpecifier.TryParse(null, out address));
        }
    }
}

/*
 * Wraps a connection to a UDI server and exposes typed reads, writes, file transfer, directory and
 * program operations. Each operation builds one or more UdiRawClientMessage objects (parameter ID,
 * index array, job ID, payload) and sends them over the ClientToServerConnection held in
 * m_connection. CheckReplyMessage then turns a missing reply or a nonzero error code into an
 * exception. Many operations take two steps: they first write a pipe-separated UTF-8 argument
 * string to FREE_CONST with DATA_WRITE, then send the request itself, and each step's reply is
 * checked before the next is sent. The server version is fetched once and cached, and Dispose
 * releases the connection exactly once.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using ZaldaNo.Udi.Protocol;
using ZaldaNo.Utilities;

namespace ZaldaNo.Udi.Client
{
    public class UdiClient : UdiLoggableObject, IDisposable
    {
        /// <summary>
        /// Timeout in seconds passed to the factory by the constructors that take no timeout
        /// argument.
        /// </summary>
        public static readonly int DefaultUdiClientTimeoutSec = 70;
        /// <summary>
        /// Sentinel meaning the version has not been obtained yet; GetUdiVersion compares
        /// m_udiVersion against it to decide whether to query the server.
        /// </summary>
        public static readonly float DefaultUdiVersion = 0;
        /// <summary>
        /// Set by ReleaseResources so that a later Dispose or the finalizer does not release again.
        /// </summary>
        private bool m_disposed = false;
        /// <summary>
        /// Becomes null once resources are released.
        /// </summary>
        private ClientToServerConnection m_connection;
        /// <summary>
        /// Cached result of GetUdiVersion; it stays at DefaultUdiVersion until a non-empty version
        /// string has been parsed.
        /// </summary>
        private float m_udiVersion = DefaultUdiVersion;

        /// <summary>コンストラクタ</summary>
        public UdiClient() : base(null)
        {
            // The factory is called with no arguments, so every connection setting comes from the
            // factory itself.
            m_connection = ClientToServerConnectionFactory.Create();
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="udiServerIPAddress">UDIサーバーのIPアドレス</param>
        /// <param name="udiServerPortNumber">UDIサーバーのポート番号</param>
        /// <param name="connectionClosedCallback">UDIサーバーとの接続が切断された場合に実行する処理</param>
        public UdiClient(IPAddress udiServerIPAddress, int udiServerPortNumber, Action connectionClosedCallback = null) : base(null)
        {
            // 引数チェック
            if (udiServerIPAddress == null)
            {
                throw new ArgumentNullException("udiServerIPAddress", "udiServerIPAddress != null");
            }

            // Ports 0 through 65535 inclusive are accepted; for example, 65536 throws here before
            // any connection is attempted.
            if ((udiServerPortNumber < 0) || (65535 < udiServerPortNumber))
            {
                throw new ArgumentOutOfRangeException("udiServerPortNumber", "udiServerPortNumber >= 0 && udiServerPortNumber <= 65535");
            }

            // 変数初期化
            m_connection = ClientToServerConnectionFactory.Create(udiServerIPAddress, udiServerPortNumber, DefaultUdiClientTimeoutSec, connectionClosedCallback);
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="udiServerIPAddress">UDIサーバーのIPアドレス</param>
        /// <param name="udiServerPortNumber">UDIサーバーのポート番号</param>
        /// <param name="udiClientTimeoutSec">通信タイムアウト時間（秒）</param>
        /// <param name="connectionClosedCallback">UDIサーバーとの接続が切断された場合に実行する処理</param>
        public UdiClient(IPAddress udiServerIPAddress, int udiServerPortNumber, int udiClientTimeoutSec, Action connectionClosedCallback = null) : base(null)
        {
            // 引数チェック
            if (udiServerIPAddress == null)
            {
                throw new ArgumentNullException("udiServerIPAddress", "udiServerIPAddress != null");
            }

            if ((udiServerPortNumber < 0) || (65535 < udiServerPortNumber))
            {
                throw new ArgumentOutOfRangeException("udiServerPortNumber", "udiServerPortNumber >= 0 && udiServerPortNumber <= 65535");
            }

            // 変数初期化
            m_connection = ClientToServerConnectionFactory.Create(udiServerIPAddress, udiServerPortNumber, udiClientTimeoutSec, connectionClosedCallback);
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="udiServerIPAddress">UDIサーバーのIPアドレス</param>
        /// <param name="udiServerPortNumber">UDIサーバーのポート番号</param>
        /// <param name="udiClientTimeoutSec">通信タイムアウト時間（秒）</param>
        /// <param name="enableFileDeletionByMappsConfig">コネクション切断時に、MAPPS.configに設定されたUDIサーバー運用対象のファイルを削除する場合は、true。</param>
        /// <param name="connectionClosedCallback">UDIサーバーとの接続が切断された場合に実行する処理</param>
        public UdiClient(IPAddress udiServerIPAddress, int udiServerPortNumber, int udiClientTimeoutSec, bool enableFileDeletionByMappsConfig, Action connectionClosedCallback = null) : base(null)
        {
            // 引数チェック
            if (udiServerIPAddress == null)
            {
                throw new ArgumentNullException("udiServerIPAddress", "udiServerIPAddress != null");
            }

            if ((udiServerPortNumber < 0) || (65535 < udiServerPortNumber))
            {
                throw new ArgumentOutOfRangeException("udiServerPortNumber", "udiServerPortNumber >= 0 && udiServerPortNumber <= 65535");
            }

            // UDIクライアントの生成
            try
            {
                // Unlike the factory-based constructors, this one creates the connection directly
                // so that the version query below can run over it during construction.
                m_connection = new ClientToServerConnection(udiServerIPAddress, udiServerPortNumber, udiClientTimeoutSec, connectionClosedCallback);
                // This runs GetUdiVersion and possibly a three-message exchange, so construction
                // itself does server round trips. A timeout or server error from these lands in
                // the catch below.
                SetEnableFileDeletionByMappsConfig(enableFileDeletionByMappsConfig);
            }
            catch (Exception e)
            {
                Logger.Warn("Connection failed.", e);
                // Disposes any connection already created and marks the instance disposed, so the
                // finalizer later finds nothing to release.
                ReleaseResources();
                // The bare throw rethrows the original exception with its stack intact after
                // logging.
                throw;
            }
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="udiServerIPAddress">UDIサーバーのIPアドレス</param>
        /// <param name="udiServerPortNumber">UDIサーバーのポート番号</param>
        /// <param name="connectionTimeoutSec">コネクションのタイムアウト時間（秒）</param>
        /// <param name="udiClientTimeoutSec">通信タイムアウト時間（秒）</param>
        /// <param name="enableFileDeletionByMappsConfig">コネクション切断時に、MAPPS.configに設定されたUDIサーバー運用対象のファイルを削除する場合は、true。</param>
        /// <param name="connectionClosedCallback">UDIサーバーとの接続が切断された場合に実行する処理</param>
        public UdiClient(IPAddress udiServerIPAddress, int udiServerPortNumber, int connectionTimeoutSec, int udiClientTimeoutSec, bool enableFileDeletionByMappsConfig, Action connectionClosedCallback = null) : base(null)
        {
            // 引数チェック
            if (udiServerIPAddress == null)
            {
                throw new ArgumentNullException("udiServerIPAddress", "udiServerIPAddress != null");
            }

            if ((udiServerPortNumber < 0) || (65535 < udiServerPortNumber))
            {
                throw new ArgumentOutOfRangeException("udiServerPortNumber", "udiServerPortNumber >= 0 && udiServerPortNumber <= 65535");
            }

            // UDIクライアントの生成
            try
            {
                // Takes a connection timeout separate from the per-request timeout in
                // udiClientTimeoutSec; otherwise this behaves like the constructor above.
                m_connection = new ClientToServerConnection(udiServerIPAddress, udiServerPortNumber, connectionTimeoutSec, udiClientTimeoutSec, connectionClosedCallback);
                SetEnableFileDeletionByMappsConfig(enableFileDeletionByMappsConfig);
            }
            catch (Exception e)
            {
                Logger.Warn("Connection failed.", e);
                ReleaseResources();
                throw;
            }
        }

        /// <summary>UDIバージョン取得</summary>
        /// <returns>
        ///  UDIバージョン（未取得の場合は、0）
        /// </returns>
        public float GetUdiVersion()
        {
            // Any nonzero cached value is returned without server traffic. If the server's answer
            // was empty or parsed to 0, the value stays 0 and the next call queries again.
            if (m_udiVersion != DefaultUdiVersion)
            {
                return m_udiVersion;
            }

            // UDIバージョンを取得
            //// [INPUT]
            int parameterId;
            int[] indexes;
            string[] requestDataList;

            // Writing the "Version" item name to FREE_CONST comes first. The FREE_STRING read
            // below returns data only after this selection has been sent.
            parameterId = UdiParameterID.FREE_CONST;
            indexes = new int[] { 1, 1, 1, 1, 1, 1 };
            requestDataList = new string[] { "VPS_FREE_CONST://Version" };

            // SetString adds a NUL terminator and sends with DATA_WRITE; a nonzero error code in
            // the reply throws before the read is attempted.
            SetString(parameterId, indexes, requestDataList);

            //// [INPUT]
            parameterId = UdiParameterID.FREE_STRING;
            indexes = new int[] { 1, 1, 1, 1, 1, 1 };

            ReadOnlyCollection<string> replyDataList;
            // The reply list may hold several entries; only the first non-empty one is used below.
            replyDataList = GetString(parameterId, indexes);

            //// [INPUT]
            parameterId = UdiParameterID.FREE_CONST;
            indexes = new int[] { 1, 1, 1, 1, 1, 1 };
            requestDataList = new string[] { string.Empty };

            // Writes an empty string back to FREE_CONST after the read, the same closing step that
            // SetEnableFileDeletionByMappsConfig performs.
            SetString(parameterId, indexes, requestDataList);

            // [OUTPUT] floatに変換
            foreach (string data in replyDataList)
            {
                if (!string.IsNullOrEmpty(data))
                {
                    // The invariant culture makes "2.4" parse as 2.4f even when the current
                    // culture uses a decimal comma. Text that is not a number makes float.Parse
                    // throw FormatException.
                    m_udiVersion = float.Parse(data, CultureInfo.InvariantCulture);
                    break;
                }
            }

            return m_udiVersion;
        }

        /// <summary>MAPPS.configの設定をサーバに反映させる</summary>
        private void SetEnableFileDeletionByMappsConfig(bool enableFileDeletionByMappsConfig)
        {
            // Servers reporting a version below 2.4, including 0 when no version was obtained, get
            // no messages at all. A reply of "2.4" parses to 2.4f, which is not less than 2.4f, so
            // it proceeds.
            if (GetUdiVersion() < 2.4f)
            {
                return;
            }

            // V2.4以降のパラメータ
            //// [INPUT]
            int parameterId = UdiParameterID.FREE_CONST;
            int[] indexes = new int[] { 1, 1, 1, 1, 1, 1 };
            // The setting is selected by writing its name to FREE_CONST; its value then goes to
            // FREE_INT, and FREE_CONST is cleared at the end. This three-step order mirrors
            // GetUdiVersion.
            string[] requestDataList = new string[] { "VPS_FREE_CONST://SetEnableFileDeletionByMappsConfig" };

            SetString(parameterId, indexes, requestDataList);

            //// [INPUT]
            parameterId = UdiParameterID.FREE_INT;
            indexes = new int[] { 1, 1, 1, 1, 1, 1 };

            int[] requestDataInts;
            // The flag travels as the integer 1 for true and 0 for false.
            if (enableFileDeletionByMappsConfig)
            {
                requestDataInts = new int[] { 1 };
            }
            else
            {
                requestDataInts = new int[] { 0 };
            }

            // Dispatches to the int[] params overload, which sends the text "1" or "0" with
            // DATA_WRITE.
            SetNumber(parameterId, indexes, requestDataInts);

            //// [INPUT]
            parameterId = UdiParameterID.FREE_CONST;
            indexes = new int[] { 1, 1, 1, 1, 1, 1 };
            requestDataList = new string[] { string.Empty };

            SetString(parameterId, indexes, requestDataList);
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="udiServerSettingFilePath">UDIサーバーの設定を記載したXMLファイルのパス</param>
        /// <param name="connectionClosedCallback">UDIサーバーとの接続が切断された場合に実行する処理</param>
        public UdiClient(string udiServerSettingFilePath, Action connectionClosedCallback = null) : base(null)
        {
            // 引数チェック
            if (string.IsNullOrEmpty(udiServerSettingFilePath))
            {
                throw new ArgumentException("!string.IsNullOrEmpty(udiServerSettingFilePath)", "udiServerSettingFilePath");
            }

            // UDIサーバー設定ファイルから設定を読み込む
            UdiServerSetting setting = UdiServerSetting.ReadFromFile(udiServerSettingFilePath);

            // 変数初期化
            m_connection = ClientToServerConnectionFactory.Create(setting.Address, setting.PortNumber, DefaultUdiClientTimeoutSec, connectionClosedCallback);
        }

        /// <summary>デストラクタ</summary>
        ~UdiClient()
        {
            // Called from the finalizer with false. The m_disposed check in Dispose(bool) skips
            // release when Dispose or a failed constructor already ran.
            Dispose(false);
        }

        /// <summary>リソースを解放する</summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization is valid only after Dispose(true) has released the
            // connection.
            GC.SuppressFinalize(this);
        }

        /// <summary>リソースを解放する</summary>
        protected virtual void Dispose(bool disposing)
        {
            // Guards against double release, so calling Dispose repeatedly is harmless.
            if (!m_disposed)
            {
                ReleaseResources();
            }
        }

        /// <summary>リソースを解放する</summary>
        private void ReleaseResources()
        {
            // UDIクライアント
            if (m_connection != null)
            {
                m_connection.Dispose();
                // Nulling the field makes a second ReleaseResources skip the connection's Dispose.
                m_connection = null;
            }

            // Set even when m_connection was already null, so a constructor that failed before
            // creating the connection is also marked disposed.
            m_disposed = true;
        }

        /// <summary>タイムアウト時間変更</summary>
        /// <param name="timeoutSec">タイムアウト時間（秒）</param>
        public void SetTimeout(int timeoutSec)
        {
            // Forwards the value to the connection unchanged; no range check is made here.
            m_connection.SetUdiClientTimeout(timeoutSec);
        }

        /// <summary>ディレクトリ情報を読み取る</summary>
        /// <param name="targetPathName">対象のパス名</param>
        /// <param name="isRecursive">再帰的に取得する場合は、true。</param>
        /// <returns>
        ///  ディレクトリ情報の文字列群
        /// </returns>
        public ReadOnlyCollection<string> ReadDirectory(string targetPathName, bool isRecursive)
        {
            StringBuilder argumentString = new StringBuilder();
            argumentString.Append(targetPathName);

            // The argument becomes "path|1" for recursive or "path|0" otherwise; for example,
            // "/data" with isRecursive true becomes "/data|1".
            if (isRecursive)
            {
                argumentString.Append("|1");
            }
            else
            {
                argumentString.Append("|0");
            }

            string s = argumentString.ToString();

            // UDIパス名の設定
            UdiRawClientMessage requestMessageSetPath = new UdiRawClientMessage(
                UdiParameterID.FREE_CONST,
                new int[] { 1, 1, 1, 1, 1, 1 },
                UdiJobID.DATA_WRITE,
                Encoding.UTF8.GetBytes(s));
            // The path write is checked before the read is sent, so a rejected path throws
            // UdiClientException without issuing DIR_READ.
            CheckReplyMessage(m_connection.SendMessage(requestMessageSetPath));

            // ディレクトリ情報を読み取る
            UdiRawClientMessage requestMessageReadDirecory = new UdiRawClientMessage(
                UdiParameterID.DIR_READ,
                new int[] { 1, 1, 1, 1, 1, 1 },
                0,
                null);

            // DIR_READ is sent with job ID 0 and no payload; the directory text arrives in the
            // reply data.
            UdiRawServerMessage replyMessageReadDirecory = m_connection.SendMessage(requestMessageReadDirecory);
            CheckReplyMessage(replyMessageReadDirecory);

            // Decodes the reply payload into a list of strings, one collection for the whole
            // listing.
            return replyMessageReadDirecory.GetDataAsString();
        }

        /// <summary>ディレクトリを削除する</summary>
        /// <param name="targetPathName">対象のパス名</param>
        /// <param name="isRecursive">再帰的に削除する場合は、true。</param>
        public void DeleteDirectory(string targetPathName, bool isRecursive)
        {
            StringBuilder argumentString = new StringBuilder();
            argumentString.Append(targetPathName);

            if (isRecursive)
            {
                argumentString.Append("|1");
            }
            else
            {
                argumentString.Append("|0");
            }

            string s = argumentString.ToString();

            // UDIパス名の設定
            UdiRawClientMessage requestMessageSetPath = new UdiRawClientMessage(
                UdiParameterID.FREE_CONST,
                new int[] { 1, 1, 1, 1, 1, 1 },
                UdiJobID.DATA_WRITE,
                Encoding.UTF8.GetBytes(s));
            // The path-and-flag argument is written first, exactly as in ReadDirectory.
            CheckReplyMessage(m_connection.SendMessage(requestMessageSetPath));

            // ディレクトリを削除する
            UdiRawClientMessage requestMessageDeleteDirectory = new UdiRawClientMessage(
                UdiParameterID.SEND_JOB,
                new int[] { 1, 1, 1, 1, 1, 1 },
                UdiJobID.DIR_DEL,
                null);

            // DIR_DEL is sent as a job under SEND_JOB with no payload, after the argument write
            // has succeeded.
            CheckReplyMessage(m_connection.SendMessage(requestMessageDeleteDirectory));
        }

        /// <summary>ファイルを受信する</summary>
        /// <param name="sourcePathName">受信するファイルのパスの指定（制御装置側のパス）</param>
        /// <param name="destinationPathName">ファイルを保存するパスの指定（UDIクライアント側のパス）</param>
        public void ReceiveFile(string sourcePathName, string destinationPathName)
        {
            // UDIパス名の設定
            UdiRawClientMessage requestMessageSetPath = new UdiRawClientMessage(
                UdiParameterID.FREE_CONST,
                new int[] { 1, 1, 1, 1, 1, 1 },
                UdiJobID.DATA_WRITE,
                Encoding.UTF8.GetBytes(sourcePathName));
            // Unlike the directory calls, the path is sent alone, with no "|" flag appended.
            CheckReplyMessage(m_connection.SendMessage(requestMessageSetPath));

            // ファイル受信
            UdiRawClientMessage requestMessageReceiveFile = new UdiRawClientMessage(
                UdiParameterID.RECV_FILE,
                new int[] { 1, 1, 1, 1, 1, 1 },
                0,
                null);

            // The whole file arrives in a single reply; there is no chunked receive as in
            // TransferFile.
            UdiRawServerMessage replyMessageReceiveFile = m_connection.SendMessage(requestMessageReceiveFile);
            CheckReplyMessage(replyMessageReceiveFile);

            // 指定のパスのファイルに保存
            using (SafeFileStream f = new SafeFileStream(destinationPathName, FileMode.Create, FileAccess.ReadWrite))
            {
                // FileMode.Create truncates an existing destination file. A reply with null Data
                // leaves an empty file rather than throwing.
                byte[] data = replyMessageReceiveFile.Data != null ? replyMessageReceiveFile.Data.ToArray() : new byte[0];
                f.Write(data, 0, data.Length);
            }
        }

        /// <summary>ファイルを送信する</summary>
        /// <param name="sourcePathName">送信するファイルのパスの指定（UDIクライアント側のパス）</param>
        /// <param name="destinationPathName">ファイルを保存するパスの指定（制御装置側のパス）</param>
        /// <param name="overwrite">上書きする場合は、true。</param>
        public void TransferFile(string sourcePathName, string destinationPathName, bool overwrite)
        {
            // Upper bound on the bytes read and sent per TRANS_FILE message.
            const int blockSize = 32872;

            byte[] buffer = new byte[blockSize];

            // ファイル・ヘッダパス逐次転送
            //// 送信ファイルを開く
            using (FileStream fileStream = File.Open(sourcePathName, FileMode.Open, FileAccess.Read))
            {
                // ヘッダの設定

                // 文字列生成
                StringBuilder s = new StringBuilder(destinationPathName);
                s.Append("|");
                // The header is "destination|length|overwrite"; for example, a 1000-byte file to
                // "/prog/a.nc" with overwrite true gives "/prog/a.nc|1000|1". The length is the
                // file size at the moment the stream was opened.
                s.Append(fileStream.Length.ToString("D", CultureInfo.InvariantCulture));
                s.Append("|");

                int overwriteState = overwrite ? 1 : 0;
                s.Append(overwriteState.ToString("D", CultureInfo.InvariantCulture));

                // 通信データ生成
                UdiRawClientMessage requestMessageSetPath = new UdiRawClientMessage(
                    UdiParameterID.FREE_CONST,
                    new int[] { 1, 1, 1, 1, 1, 1 },
                    UdiJobID.DATA_WRITE,
                    Encoding.UTF8.GetBytes(s.ToString()));
                // The header must be accepted before any data chunk is sent; a rejected header
                // throws before the loop starts.
                CheckReplyMessage(m_connection.SendMessage(requestMessageSetPath));

                // パス・ファイル逐次転送の設定

                long length = fileStream.Length;

                // 読み込み・送信
                while (0 < length)
                {
                    // 読み込み
                    int readByte = fileStream.Read(buffer, 0, blockSize);
                    // The loop ends when the bytes read add up to the length from the header. A
                    // 70000-byte file goes out as chunks of 32872, 32872 and 4256 bytes. A
                    // zero-length file sends only the header.
                    length -= readByte;

                    // 送信
                    ArraySegment<byte> seg = new ArraySegment<byte>(buffer, 0, readByte);
                    // ArraySegment.ToArray copies only the bytes read, so the last chunk is
                    // shorter, not padded, and reusing buffer for the next read does not alter a
                    // message already built.
                    UdiRawClientMessage requestMessageSendFile = new UdiRawClientMessage(
                        UdiParameterID.TRANS_FILE,
                        new int[] { 1, 1, 1, 1, 1, 1 },
                        UdiJobID.DATA_WRITE,
                        seg.ToArray());

                    // Every chunk's reply is checked. An error mid-file throws and leaves the
                    // remaining chunks unsent, while the using block still closes the file.
                    CheckReplyMessage(m_connection.SendMessage(requestMessageSendFile));
                }
            }
        }

        /// <summary>指定のパスのプログラムを選択（編集用バッファへの転送）</summary>
        /// <param name="headNumber">ヘッド番号</param>
        /// <param name="pathName">パス名</param>
        /// <param name="siemensExtOpt">SiemensプログラムExt拡張オプションパス</param>
        public void SelectProgram(int headNumber, string pathName, int siemensExtOpt = 0)
        {
            StringBuilder argumentString = new StringBuilder();
            // The argument is "head|path|option"; for example, head 1, path "O1000" and the
            // default option give "1|O1000|0".
            argumentString.Append(headNumber);
            argumentString.Append('|');
            argumentString.Append(pathName);
            argumentString.Append('|');
            argumentString.Append(siemensExtOpt);

            string s = argumentString.ToString();

            // UDIパス名の設定
            UdiRawClientMessage requestMessageSetPath = new UdiRawClientMessage(
                UdiParameterID.FREE_CONST,
                new int[] { 1, 1, 1, 1, 1, 1 },
                UdiJobID.DATA_WRITE,
                Encoding.UTF8.GetBytes(s));
            CheckReplyMessage(m_connection.SendMessage(requestMessageSetPath));

            // 編集用バッファへ転送
            UdiRawClientMessage requestMessageSelectProgram = new UdiRawClientMessage(
                UdiParameterID.SEND_JOB,
                new int[] { 1, 1, 1, 1, 1, 1 },
                UdiJobID.SEL_PROG,
                null);

            // SEL_PROG is sent as a job under SEND_JOB only after the argument write succeeded.
            CheckReplyMessage(m_connection.SendMessage(requestMessageSelectProgram));
        }

        /// <summary>数値変数読み出し</summary>
        /// <param name="parameterId">パラメーターID</param>
        /// <param name="indexes">インデックス配列</param>
        /// <returns>指定した変数</returns>
        public ReadOnlyCollection<double> GetNumber(int parameterId, IList<int> indexes)
        {
            // A read request uses job ID 0 and no payload, and goes through SendGetMessage rather
            // than SendMessage.
            UdiRawClientMessage message = new UdiRawClientMessage(parameterId, indexes, 0, null);

            UdiRawServerMessage replyMessage = m_connection.SendGetMessage(message);

            return CheckReplyMessage(replyMessage).GetDataAsDouble();
        }

        /// <summary>数値変数ホットリンク登録,読み出し</summary>
        /// <param name="parameterId">パラメーターID</param>
        /// <param name="indexes">インデックス配列</param>
        /// <param name="hotLinkId">ホットリンクID</param>
        /// <param name="callback">定周期送信のコールバック</param>
        /// <returns>指定した変数</returns>
        public ReadOnlyCollection<double> GetNumberViaHotLink(int parameterId, IList<int> indexes, int hotLinkId, GetDoubleHotLinkCallback callback)
        {
            // The hot-link ID rides in the job ID field, and the callback is handed to the
            // connection together with the request. The return value is the immediate reply only.
            UdiRawClientMessage message = new UdiRawClientMessage(parameterId, indexes, hotLinkId, null);

            UdiRawServerMessage replyMessage = m_connection.SendGetMessage(message, callback);

            return CheckReplyMessage(replyMessage).GetDataAsDouble();
        }

        /// <summary>数値変数設定</summary>
        /// <param name="parameterId">パラメーターID</param>
        /// <param name="indexes">インデックス配列</param>
        /// <param name="values">数値の配列</param>
        public void SetNumber(int parameterId, IList<int> indexes, params int[] values)
        {
            // The cast selects the IList<int> overload; without it the int[] argument would bind
            // to this params overload again and recurse.
            SetNumber(parameterId, indexes, (IList<int>)values);
        }

        /// <summary>数値変数設定</summary>
        /// <param name="parameterId">パラメーターID</param>
        /// <param name="indexes">インデックス配列</param>
        /// <param name="values">数値の配列</param>
        public void SetNumber(int parameterId, IList<int> indexes, IList<int> values)
        {
            if (values == null)
            {
                throw new ArgumentNullException("values", "values != null");
            }

            // An empty list throws before anything is sent.
            if (values.Count <= 0)
            {
                throw new ArgumentException("values.Count > 0", "values");
            }

            Encoding encoding = Encoding.UTF8;
            List<byte> dataList = new List<byte>();
            int cnt = 0;

            // Values are joined with "|" in invariant culture, so {1, -2, 30} becomes "1|-2|30".
            // Unlike SetString, no NUL terminator is appended.
            foreach (int v in values)
            {
                if (0 < cnt)
                {
                    dataList.AddRange(encoding.GetBytes("|"));
                }

                string data = v.ToString(CultureInfo.InvariantCulture);
                dataList.AddRange(encoding.GetBytes(data));

                cnt++;
            }

            UdiRawClientMessage message = new UdiRawClientMessage(parameterId, indexes, UdiJobID.DATA_WRITE, dataList);

            CheckReplyMessage(m_connection.SendMessage(message));
        }

        /// <summary>数値変数設定</summary>
        /// <param name="parameterId">パラメーターID</param>
        /// <param name="indexes">インデックス配列</param>
        /// <param name="values">数値の配列</param>
        public void SetNumber(int parameterId, IList<int> indexes, params double[] values)
        {
            // The cast selects the IList<double> overload instead of recursing into this one.
            SetNumber(parameterId, indexes, (IList<double>)values);
        }

        /// <summary>数値変数設定</summary>
        /// <param name="parameterId">パラメーターID</param>
        /// <param name="indexes">インデックス配列</param>
        /// <param name="values">数値の配列</param>
        public void SetNumber(int parameterId, IList<int> indexes, IList<double> values)
        {
            if (values == null)
            {
                throw new ArgumentNullException("values", "values != null");
            }

            if (values.Count <= 0)
            {
                throw new ArgumentException("values.Count > 0", "values");
            }

            const string strFormat = "F6";

            Encoding encoding = Encoding.UTF8;
            List<byte> dataList = new List<byte>();
            int cnt = 0;

            foreach (double v in values)
            {
                if (0 < cnt)
                {
                    dataList.AddRange(encoding.GetBytes("|"));
                }

                // "F6" always writes six decimals in invariant culture; for example, {1.5, 2}
                // becomes "1.500000|2.000000".
                string data = v.ToString(strFormat, CultureInfo.InvariantCulture);
                dataList.AddRange(encoding.GetBytes(data));

                cnt++;
            }

            UdiRawClientMessage message = new UdiRawClientMessage(parameterId, indexes, UdiJobID.DATA_WRITE, dataList);

            CheckReplyMessage(m_connection.SendMessage(message));
        }

        /// <summary>
        /// 非周期（数値変数設定用）浮動小数点値パラメーター設定
        /// </summary>
        /// <param name="parameterId"> パラメーターID </param>
        /// <param name="indexes"> インデックス配列 </param>
        /// <param name="values"> 数値の配列 </param>
        public void SetNumberForMacro(int parameterId, IList<int> indexes, IList<double> values)
        {
            if (values == null)
            {
                throw new ArgumentNullException("values", "values != null");
            }

            if (values.Count <= 0)
            {
                throw new ArgumentException("values.Count > 0", "values");
            }

            // 最大、最小を定義
            const double MaxValue = 9.9999999999e+10;
            const double MinValue = -9.9999999999e+10;

            // 引数を10桁に丸めて、最大、最小範囲内の値に調整しておく
            Encoding encoding = Encoding.UTF8;
            List<byte> dataList = new List<byte>();
            int cnt = 0;

            foreach (double v in values)
            {
                if (0 < cnt)
                {
                    dataList.AddRange(encoding.GetBytes("|"));
                }

                // Each value is clamped to ±99999999999, rounded to 10 decimals, then written with
                // at most 11 significant digits. For example, 1e12 is sent as "99999999999", and
                // 1.23456789012345 rounds to 1.2345678901, which G11 prints in full.
                string data = Math.Round(Math.Min(MaxValue, Math.Max(MinValue, v)), 10).ToString("G11", CultureInfo.InvariantCulture);
                dataList.AddRange(encoding.GetBytes(data));

                cnt++;
            }

            UdiRawClientMessage message = new UdiRawClientMessage(parameterId, indexes, UdiJobID.DATA_WRITE, dataList);

            CheckReplyMessage(m_connection.SendMessage(message));
        }

        /// <summary>文字列変数読み出し</summary>
        /// <param name="parameterId">パラメーターID</param>
        /// <param name="indexes">インデックス配列</param>
        /// <returns>指定した変数</returns>
        public ReadOnlyCollection<string> GetString(int parameterId, IList<int> indexes)
        {
            UdiRawClientMessage message = new UdiRawClientMessage(parameterId, indexes, 0, null);

            UdiRawServerMessage replyMessage = m_connection.SendGetMessage(message);

            return CheckReplyMessage(replyMessage).GetDataAsString();
        }

        /// <summary>文字列変数読み出し</summary>
        /// <param name="parameterId">パラメーターID</param>
        /// <param name="indexes">インデックス配列</param>
        /// <param name="dataList">文字列の配列</param>
        /// <returns>指定した変数</returns>
        public ReadOnlyCollection<string> GetString(int parameterId, IList<int> indexes, params string[] dataList)
        {
            // Unlike the other GetString overload, this one requires at least one request string.
            if (dataList == null)
            {
                throw new ArgumentNullException("dataList", "dataList != null");
            }

            if (dataList.Length == 0)
            {
                throw new ArgumentException("dataList.Length > 0", "dataList");
            }

            Encoding encoding = Encoding.UTF8;

            StringBuilder allData = new StringBuilder();
            bool isFirstData = true;
            foreach (string data in dataList)
            {
                if (isFirstData)
                {
                    isFirstData = false;
                }
                else
                {
                    allData.Append("|");
                }

                allData.Append(data);
            }

            // The joined text ends with a NUL, as in SetString; for example, {"a", "b"} is sent as
            // "a|b\0" with job ID 0.
            allData.Append('\0');

            byte[] allDataBytes = encoding.GetBytes(allData.ToString());

            UdiRawClientMessage message = new UdiRawClientMessage(parameterId, indexes, 0, allDataBytes);
            UdiRawServerMessage replyMessage = m_connection.SendGetMessage(message);

            return CheckReplyMessage(replyMessage).GetDataAsString();
        }

        /// <summary>文字列変数ホットリンク登録,読み出し</summary>
        /// <param name="parameterId">パラメーターID</param>
        /// <param name="indexes">インデックス配列</param>
        /// <param name="hotLinkId">ホットリンクID</param>
        /// <param name="callback">定周期送信のコールバック</param>
        /// <returns>指定した変数</returns>
        public ReadOnlyCollection<string> GetStringViaHotLink(int parameterId, IList<int> indexes, int hotLinkId, GetStringHotLinkCallback callback)
        {
            UdiRawClientMessage message = new UdiRawClientMessage(parameterId, indexes, hotLinkId, null);

            // Same pattern as GetNumberViaHotLink, but the immediate reply and later callback data
            // are decoded as strings.
            UdiRawServerMessage replyMessage = m_connection.SendGetMessage(message, callback);

            return CheckReplyMessage(replyMessage).GetDataAsString();
        }

        /// <summary>文字列変数設定</summary>
        /// <param name="parameterId">パラメーターID</param>
        /// <param name="indexes">インデックス配列</param>
        /// <param name="values">文字列の配列</param>
        public void SetString(int parameterId, IList<int> indexes, params string[] values)
        {
            // The cast selects the IList<string> overload instead of recursing into this params
            // overload.
            SetString(parameterId, indexes, (IList<string>)values);
        }

        /// <summary>文字列変数設定</summary>
        /// <param name="parameterId">パラメーターID</param>
        /// <param name="indexes">インデックス配列</param>
        /// <param name="values">文字列の配列</param>
        public void SetString(int parameterId, IList<int> indexes, IList<string> values)
        {
            if (values == null)
            {
                throw new ArgumentNullException("values", "values != null");
            }

            if (values.Count <= 0)
            {
                throw new ArgumentException("values.Count > 0", "values");
            }

            Encoding encoding = Encoding.UTF8;
            List<byte> dataList = new List<byte>();
            int cnt = 0;

            foreach (string v in values)
            {
                if (0 < cnt)
                {
                    dataList.AddRange(encoding.GetBytes("|"));
                }

                // A null element makes Encoding.GetBytes throw ArgumentNullException before
                // anything is sent.
                dataList.AddRange(encoding.GetBytes(v));

                cnt++;
            }

            // The payload always ends with a NUL byte, even when the only value is an empty
            // string, so an empty write is a single NUL.
            dataList.AddRange(encoding.GetBytes("\0"));

            UdiRawClientMessage message = new UdiRawClientMessage(parameterId, indexes, UdiJobID.DATA_WRITE, dataList);

            CheckReplyMessage(m_connection.SendMessage(message));
        }

        /// <summary>ホットリンク解除</summary>
        /// <param name="hotLinkId">ホットリンクID</param>
        public void UnregisterHotLink(int hotLinkId)
        {
            // The index array is zero-filled, with UdiDefinitions.NumberOfIndex elements. The job
            // ID is the negated hot-link ID, so ID 5 is sent as -5, and the message goes through
            // the connection's dedicated unregister call.
            UdiRawClientMessage message = new UdiRawClientMessage(UdiParameterID.UNREG_HOT, new int[UdiDefinitions.NumberOfIndex], -hotLinkId, null);

            CheckReplyMessage(m_connection.SendUnregisterHotLinkMessage(message));
        }

        /// <summary>UDIサーバのメッセージエラーをチェック</summary>
        /// <param name="replyMessage">応答</param>
        /// <returns>サーバからの応答</returns>
        /// <exception cref="UdiClientException">リプライメッセージにエラーがあった時に発生</exception>
        private static UdiRawServerMessage CheckReplyMessage(UdiRawServerMessage replyMessage)
        {
            // 応答を受け取れていない
            if (replyMessage == null)
            {
                // A null reply means no answer arrived; it surfaces as UdiClientTimeoutException,
                // error code -1, which callers can catch separately from server errors.
                throw new UdiClientTimeoutException();
            }

            if (replyMessage.ErrorCode != 0)
            {
                // Any nonzero server error code becomes a UdiClientException carrying that code.
                throw new UdiClientException(replyMessage.ErrorCode);
            }

            // Returns the same reply so callers can chain the decode call.
            return replyMessage;
        }
    }
}

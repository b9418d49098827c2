/*
 * Keeps one TCP connection to a UDI server open, sends requests on it one at a time, and reads
 * server messages on a background task. The constructor connects and then starts a long-running
 * receive loop. A message that matches the pending request on parameter ID, indexes and job ID
 * goes into a shared reply slot and a wait handle is signalled. Other messages that qualify as
 * hot-link notifications go to callbacks stored by job ID. SendMessage records the pending
 * request, sends it, then polls the reply slot until a reply arrives or its timeout passes. The
 * pending request, the reply slot and the callback table are each guarded by their own
 * ReaderWriterLockSlim, because both the caller's thread and the receive task use them.
 */
#pragma warning disable SA1649 // File name must match first type name

namespace ZaldaNo.Udi.Client
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using System.Threading.Tasks;

    using ZaldaNo.Udi.Protocol;

    /// <summary>
    /// クライアント-サーバ間の UDI コネクションを表すクラスです。
    /// </summary>
    internal class ClientToServerConnection : UdiLoggableObject, IDisposable
    {
        /// <summary>
        /// Udi サーバからの返答を待つ最大時間 (秒) です。
        /// </summary>
        private int m_udiClientTimeoutSec;

        /// <summary>
        /// Dispose が呼び出されているかを取得します。
        /// </summary>
        private bool m_isDisposed;

        /// <summary>
        /// クライアント-Udiサーバ間のTCPコネクションが切断されたときに呼び出すコールバックです。
        /// </summary>
        private Action m_connectionClosedCallback;

        /// <summary>
        /// 受信スレッド削除用のキャンセルトークン。
        /// </summary>
        private CancellationTokenSource m_cancellationTokenSource;

        /// <summary>
        /// クライアントからの要求メッセージを受信し，結果を返すタスク。
        /// </summary>
        private Task m_receiveTask;

        /// <summary>
        /// 送信中の要求メッセージです。
        /// </summary>
        private UdiRawClientMessage m_sendingMessage;

        /// <summary>
        /// Udi サーバからの返答メッセージです。
        /// </summary>
        private UdiRawServerMessage m_replyMessage;

        /// <summary>
        /// 通信を行う TCP クライアントです。
        /// </summary>
        private TcpClient m_tcpClient;

        /// <summary>
        /// 送信メッセージを同期するためのロッカーです。
        /// </summary>
        private ReaderWriterLockSlim m_sendingMessageLocker = new ReaderWriterLockSlim();

        /// <summary>
        /// 送信メッセージに対する Udi サーバからの返答メッセージを同期するためのロッカーです。
        /// </summary>
        private ReaderWriterLockSlim m_replyMessageLocker = new ReaderWriterLockSlim();

        /// <summary>
        /// Udi サーバからの返答メッセージを受け取ったことを知らせるイベントです。
        /// </summary>
        private EventWaitHandle m_serverMessageReceivedEvent = new EventWaitHandle(false, EventResetMode.AutoReset);

        /// <summary>
        /// 汎用通信用ホットリンクコールバックテーブル
        /// </summary>
        private Dictionary<int, AbstractHotLinkCallback> m_hotLinkCallbacks = new Dictionary<int, AbstractHotLinkCallback>();

        /// <summary>
        /// 汎用通信用ホットリンクコールバックテーブルにアクセスするときに使用するロッカー
        /// </summary>
        private ReaderWriterLockSlim m_hotLinkTableLocker = new ReaderWriterLockSlim();
        #region Constructors

        /// <summary>
        /// ClientToServerConnectionの新しいインスタンスを初期化します。
        /// </summary>
        public ClientToServerConnection()
            : this(IPAddress.Loopback, UdiDefinitions.DefaultUdiPortNumber, UdiClient.DefaultUdiClientTimeoutSec, null)
        {
        }

        /// <summary>
        /// ClientToServerConnectionの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="ipAddress">
        /// 操作対象のUdiサーバーのIPアドレス
        /// </param>
        /// <param name="portNumber">
        /// ポート番号
        /// </param>
        /// <param name="udiClientTimeoutSec">
        /// Udi サーバからの返答を待つ最大時間 (秒)
        /// </param>
        /// <param name="connectionClosedCallback">
        /// コネクションが閉じられたときに呼ばれるデリゲート
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// スロー条件： <paramref name="ipAddress"/> が <see langword="null"/>.
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// スロー条件： 以下の条件がすべて <see langword="false"/>.<item>
        /// <description><paramref name="portNumber"/> >= 0</description>
        /// </item><item>
        /// <description><paramref name="portNumber"/> <= 65535</description>
        /// </item><item>
        /// <description><paramref name="udiClientTimeoutSec"/> > 0</description>
        /// </item>.
        /// </exception>
        /// <exception cref="SocketException">
        /// スロー条件： 操作中にエラーが発生した。 詳細については、SocketError プロパティを参照してください。
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// このメソッドの呼び出し時点で、ソケットは、Listen メソッドによって接続を待機している状態でした。
        /// </exception>
        /// <exception cref="ObjectDisposedException">
        /// <see cref="TcpClient"/> が閉じられています。
        /// </exception>
        /// <exception cref="SocketException">
        /// <see cref="TcpClient"/> のソケットにアクセス中にエラーがありました。 <see cref="ErrorCode"/> プロパティを使用して、特定のエラーコードを取得します。 この例外は、すべてのエラーが発生した場合にスローされます。
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// TcpClient は、設定が GetSocket プロパティ経由ではなく GetStream, メソッドを使用して直接行われたデータベースへの接続に使用されました。
        /// </exception>
        /// <exception cref="PlatformNotSupportedException">
        /// 通信ネットワーク接続には <see cref="AddressFamily.InterNetwork"/> を使用します。
        /// </exception>
        public ClientToServerConnection(IPAddress ipAddress, int portNumber, int udiClientTimeoutSec, Action connectionClosedCallback)
            : base(null)
        {
            // Arguments are checked before any TcpClient exists, so a rejected argument leaves no
            // socket behind.
            if (ipAddress == null)
            {
                throw new ArgumentNullException("ipAddress", "ipAddress != null");
            }

            // For example, port 70000 or -1 throws ArgumentOutOfRangeException naming portNumber
            // before any connection is attempted.
            if (portNumber < 0 || portNumber > 65535)
            {
                throw new ArgumentOutOfRangeException("portNumber", "portNumber >= 0 && portNumber <= 65535");
            }

            // SendMessage compares elapsed milliseconds against this value times 1000, so it must
            // be positive; with zero, a send would give up after its first one-second poll.
            if (udiClientTimeoutSec <= 0)
            {
                throw new ArgumentOutOfRangeException("udiClientTimeoutSec", "udiClientTimeoutSec > 0");
            }

            this.m_connectionClosedCallback = connectionClosedCallback;

            this.m_tcpClient = new TcpClient();
            // Connect blocks until the connection is made or throws; a SocketException thrown here
            // leaves the constructor, and the factory's retry loop catches that exception type.
            this.m_tcpClient.Connect(ipAddress, portNumber);
            this.m_udiClientTimeoutSec = udiClientTimeoutSec;
            // The token is passed to StartNew and is also checked by the receive loop on each
            // pass; Dispose cancels it before waiting for the task.
            this.m_cancellationTokenSource = new CancellationTokenSource();
            // The receive task starts only after the socket is connected, because ReceiveTaskFunc
            // returns at once when the client is not connected; LongRunning asks the default
            // scheduler for a dedicated thread for this blocking loop.
            this.m_receiveTask = Task.Factory.StartNew(
                    () => this.ReceiveTaskFunc(),
                    this.m_cancellationTokenSource.Token,
                    TaskCreationOptions.LongRunning,
                    TaskScheduler.Default);
        }

        /// <summary>
        /// ClientToServerConnectionの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="ipAddress">
        /// 操作対象のUdiサーバーのIPアドレス
        /// </param>
        /// <param name="portNumber">
        /// ポート番号
        /// </param>
        /// <param name="connectionTimeoutSec">
        /// tcpが接続した際にタイムアウトするまでの秒数
        /// </param>
        /// <param name="udiClientTimeoutSec">
        /// Udi サーバからの返答を待つ最大時間 (秒)
        /// </param>
        /// <param name="connectionClosedCallback">
        /// コネクションが閉じられたときに呼ばれるデリゲート
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// スロー条件： <paramref name="ipAddress"/> が <see langword="null"/>.
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// スロー条件： 以下の条件がすべて <see langword="false"/>.<item>
        /// <description><paramref name="portNumber"/> >= 0</description>
        /// </item><item>
        /// <description><paramref name="portNumber"/> <= 65535</description>
        /// </item><item>
        /// <description><paramref name="udiClientTimeoutSec"/> > 0</description>
        /// </item>.
        /// </exception>
        /// <exception cref="SocketException">
        /// スロー条件： 操作中にエラーが発生した。 詳細については、SocketError プロパティを参照してください。
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// このメソッドの呼び出し時点で、ソケットは、Listen メソッドによって接続を待機している状態でした。
        /// </exception>
        /// <exception cref="ObjectDisposedException">
        /// <see cref="TcpClient"/> が閉じられています。
        /// </exception>
        /// <exception cref="SocketException">
        /// <see cref="TcpClient"/> のソケットにアクセス中にエラーがありました。 <see cref="ErrorCode"/> プロパティを使用して、特定のエラーコードを取得します。 この例外は、すべてのエラーが発生した場合にスローされます。
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// TcpClient は、設定が GetSocket プロパティ経由ではなく GetStream, メソッドを使用して直接行われたデータベースへの接続に使用されました。
        /// </exception>
        /// <exception cref="PlatformNotSupportedException">
        /// 通信ネットワーク接続には <see cref="AddressFamily.InterNetwork"/> を使用します。
        /// </exception>
        public ClientToServerConnection(IPAddress ipAddress, int portNumber, int connectionTimeoutSec, int udiClientTimeoutSec, Action connectionClosedCallback)
            : base(null)
        {
            if (ipAddress == null)
            {
                throw new ArgumentNullException("ipAddress", "ipAddress != null");
            }

            if (portNumber < 0 || portNumber > 65535)
            {
                throw new ArgumentOutOfRangeException("portNumber", "portNumber >= 0 && portNumber <= 65535");
            }

            // connectionTimeoutSec limits only the TCP connect below, while udiClientTimeoutSec
            // limits each later wait for a reply in SendMessage.
            if (connectionTimeoutSec <= 0)
            {
                throw new ArgumentOutOfRangeException("connectionTimeoutSec", "connectionTimeoutSec > 0");
            }

            if (udiClientTimeoutSec <= 0)
            {
                throw new ArgumentOutOfRangeException("udiClientTimeoutSec", "udiClientTimeoutSec > 0");
            }

            this.m_connectionClosedCallback = connectionClosedCallback;

            this.m_tcpClient = new TcpClient();

            // This local token source exists only to time out the connect, and it is disposed when
            // the block exits whether the connect succeeded or failed.
            using (var cancellationTokenSource = new CancellationTokenSource())
            {
                // For example, connectionTimeoutSec = 5 cancels the token after 5000 ms.
                cancellationTokenSource.CancelAfter(connectionTimeoutSec * 1000); // 秒数をミリ秒に変換

                var connectTask = this.m_tcpClient.ConnectAsync(ipAddress, portNumber);
                try
                {
                    // When the token fires first, Wait throws OperationCanceledException; when the
                    // connect itself fails, the failure comes out as a different exception, and
                    // both cases land in the catch below.
                    connectTask.Wait(cancellationTokenSource.Token); // タスクが完了するまでブロック、キャンセルされた場合はOperationCanceledException
                }
                catch (Exception e)
                {
                    // The two cases differ only in the logged text; both end by throwing
                    // UdiClientTimeoutException.
                    var exceptionMessage = e is OperationCanceledException ? "Connection timed out" : "ClientToServerConnection : exception";
                    this.Logger.Info(exceptionMessage, e);

                    // タスクの完了を確認した上でTCPクライアントをDispose
                    // 確認せずにDisposeすると以下例外が 発生する。
                    // One or more errors occurred. (An error occurred on the I/O stream.)
                    // System.Net.Sockets.Socket.System.Net.Sockets.ISocketAwaitableAsyncEventArgsCallback.OnIOCompleted(System.Net.Sockets.SocketAwaitableAsyncEventArgs e)
                    Task.Run(() => this.CloseConnectTask(connectTask)); // await無しでDisposeを呼ぶ
                    // Because the constructor throws, the caller never receives this instance, so
                    // the background CloseConnectTask is the only thing that disposes it.
                    throw new UdiClientTimeoutException();
                }
            }

            // Reaching this point means the connect finished within the time limit; the receive
            // task is then started exactly as in the other constructor.
            this.m_udiClientTimeoutSec = udiClientTimeoutSec;
            this.m_cancellationTokenSource = new CancellationTokenSource();
            this.m_receiveTask = Task.Factory.StartNew(
                    () => this.ReceiveTaskFunc(),
                    this.m_cancellationTokenSource.Token,
                    TaskCreationOptions.LongRunning,
                    TaskScheduler.Default);
        }
        #endregion

        /// <summary>
        /// 接続タスクの完了を待ってから、このインスタンスを破棄します。
        /// </summary>
        /// <param name="task">
        /// TCP 接続タスク
        /// </param>
        private async void CloseConnectTask(Task task)
        {
            try
            {
                // Awaiting lets the pending connect finish or fail before the client is closed;
                // any exception it raises is only logged.
                await task.ConfigureAwait(false);
            }
            catch (Exception e)
            {
                this.Logger.Info("CloseConnectTask : exception", e);
            }

            // This runs on an instance whose constructor threw, so m_receiveTask and
            // m_cancellationTokenSource are still null and their steps are skipped; only the
            // TcpClient, the wait handle and the locks are released.
            this.Dispose();
        }

        #region Destructor

        /// <summary>
        /// Udiクライアント-サーバ間コネクションクラスのデストラクタ
        /// </summary>
        ~ClientToServerConnection()
        {
            // The finalizer passes false, so it only sets m_isDisposed and never touches managed
            // objects such as the socket or the task.
            this.Dispose(false);
        }
        #endregion

        #region Dispose Pattern Implementation

        /// <summary>
        /// Udiクライアント-サーバ間コネクションクラスのDisposeメソッド
        /// マネージドリソースの解放を主に行う。全てのUdiクライアント-サーバ間コネクションはコネクションを閉じなければならない
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // After an explicit Dispose, the finalizer no longer needs to run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Udiクライアント-サーバ間コネクションクラスのデストラクタから呼ばれる
        /// Dispose処理本体。共通処理はここに書く
        /// マネージドリソースとアンマネージドリソース両方を解放する場合は引数disposingがtrueの場合を実装する
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag turns repeated calls into no-ops, for example an explicit Dispose after
            // CloseConnectTask has already disposed the instance.
            if (!this.m_isDisposed)
            {
                if (disposing)
                {
                    // Dispose managed resources.
                    if (this.m_tcpClient != null)
                    {
                        // The socket is closed and the field set to null before waiting on the
                        // receive task; the loop stops once m_tcpClient is null or disconnected,
                        // or when a read on the closed socket throws.
                        this.m_tcpClient.Close();
                        this.m_tcpClient = null;
                    }

                    if (this.m_cancellationTokenSource != null)
                    {
                        // Cancel is skipped if cancellation has already been requested.
                        if (!this.m_cancellationTokenSource.IsCancellationRequested)
                        {
                            this.m_cancellationTokenSource.Cancel();
                        }
                    }

                    if (this.m_receiveTask != null)
                    {
                        // This blocks until the receive loop exits; the loop's finally block
                        // starts the closed callback, so the callback has been scheduled before
                        // Dispose returns.
                        this.m_receiveTask.Wait();
                        this.m_receiveTask = null;
                    }

                    if (this.m_cancellationTokenSource != null)
                    {
                        // The token source is disposed only after the task has finished, because
                        // the loop reads its Token on every pass.
                        this.m_cancellationTokenSource.Dispose();
                        this.m_cancellationTokenSource = null;
                    }

                    if (this.m_serverMessageReceivedEvent != null)
                    {
                        this.m_serverMessageReceivedEvent.Dispose();
                        this.m_serverMessageReceivedEvent = null;
                    }

                    // The three locks are disposed only after the receive task has stopped, so
                    // that task can no longer be holding any of them.
                    this.m_sendingMessageLocker.Dispose();
                    this.m_replyMessageLocker.Dispose();
                    this.m_hotLinkTableLocker.Dispose();
                }

                // There are no unmanaged resources to release, but
                // if we add them, they need to be released here.
            }

            // The flag is set outside the branch, so the finalizer path also marks the instance as
            // disposed.
            this.m_isDisposed = true;
        }
        #endregion

        /// <summary>
        /// UDI クライアントのタイムアウト時間を設定します。
        /// </summary>
        /// <param name="udiClientTimeoutSec">タイムアウト時間</param>
        public void SetUdiClientTimeout(int udiClientTimeoutSec)
        {
            // SendMessage reads this value on each poll, so a change also affects a send that is
            // already waiting; the value is not checked here, and zero or a negative value ends
            // the wait after the first poll.
            this.m_udiClientTimeoutSec = udiClientTimeoutSec;
        }

        /// <summary>
        /// Udiサーバからのメッセージを受信するスレッド関数
        /// 返答メッセージを受信した後は、<see cref="SendMessage(UdiRawClientMessage)"/>メソッドの
        /// 待機ループを終了させるためのイベントを送信(m_serverMessageReceivedEvent.Set())を行う
        /// </summary>
        private void ReceiveTaskFunc()
        {
            this.Logger.Info("Enter ReceiveTaskFunc");
            // These two early returns come before the try block, so in these cases the closed
            // callback is never invoked.
            if (this.m_tcpClient == null)
            {
                this.Logger.Info("ReceiveTaskFunc : m_tcpClient == null");
                return; // 異常終了
            }

            if (!this.m_tcpClient.Connected)
            {
                this.Logger.Info("ReceiveTaskFunc : m_tcpClient.Connected == false");
                return; // 異常終了
            }

            try
            {
                // The loop ends when cancellation is requested, when Dispose has set the client to
                // null, or when the socket reports that it is no longer connected.
                while (!this.m_cancellationTokenSource.Token.IsCancellationRequested && this.m_tcpClient != null && this.m_tcpClient.Connected)
                {
                    var replyMessage = UdiRawServerMessage.Receive(this.m_tcpClient.Client);
                    if (replyMessage == null)
                    {
                        // Returning here still runs the finally block, so a null read is treated
                        // as a closed connection and fires the callback.
                        return;
                    }

                    // Reply matching is tested first, so a message that matches the pending
                    // request becomes its reply even if it would also qualify as a hot-link
                    // message; a message that matches neither test is discarded.
                    if (this.IsReplyMessageForSendingMessage(replyMessage))
                    {
                        this.SetReplyMessage(replyMessage);
                    }
                    else if (IsHotLinkCallbackMessage(replyMessage))
                    {
                        // Hot-link callbacks run on this receive thread, so a slow callback delays
                        // reading every later message, including replies that SendMessage is
                        // waiting for.
                        this.ProcessHotLink(replyMessage);
                    }
                }
            }
            catch (Exception e)
            {
                // 通信が切断された場合にここに来る
                this.Logger.Info("ReceiveTaskFunc : exception", e);
            }
            finally
            {
                if (this.m_connectionClosedCallback != null)
                {
                    // The callback runs on a separate task instead of inline; because Dispose
                    // waits for this receive task, running it inline would keep Dispose waiting
                    // until the callback finished.
                    Task.Factory.StartNew(this.m_connectionClosedCallback);
                }

                this.Logger.Info("Exit ReceiveTaskFunc");
            }
        }

        /// <summary>
        /// 通信を行う TCP クライアントを利用して
        /// 要求メッセージを送信します。
        /// </summary>
        /// <param name="requestMessage">
        /// 送信する要求メッセージ
        /// </param>
        /// <returns>
        /// Udi サーバからの返答メッセージ
        /// </returns>
        public UdiRawServerMessage SendMessage(UdiRawClientMessage requestMessage)
        {
            if (requestMessage == null)
            {
                throw new ArgumentNullException("requestMessage", "requestMessage != null");
            }

            // The pending request must be recorded before sending, so the receive task can
            // recognise a reply that arrives immediately.
            this.SetSendingMessage(requestMessage);
            // Clearing the slot drops any reply left over from an earlier request; SetReplyMessage
            // also signals the event, so the first WaitOne below can return at once.
            this.SetReplyMessage(null);
            this.m_tcpClient.Client.Send(requestMessage.CreateSendBuffer().ToArray());

            UdiRawServerMessage replyMessage = null;
            var stopwatch = new Stopwatch();
            stopwatch.Start();

            while (replyMessage == null)
            {
                // The 1000 ms limit turns this into a polling loop that checks the reply slot and
                // the timeout at least once a second; for example, with udiClientTimeoutSec = 3
                // and no reply, it gives up after about three polls, once 3000 ms have passed.
                this.m_serverMessageReceivedEvent.WaitOne(1000);

                // replyMessageはReceiveTaskFunc内で設定する
                replyMessage = this.FindReplyMessage();

                // 返答メッセージが正しいものではない場合は再度ループ
                // ただし、
                // タイムアウト時間経過してReceiveTaskFunc内でreceivedメッセージがnullを返すと
                // ここでは永久に無限ループするかもしれないので、タイムアウト時間を経過していたら
                // ループを中断する
                if (replyMessage == null)
                {
                    // Elapsed time is measured from just after the request was sent.
                    if (stopwatch.ElapsedMilliseconds >= this.m_udiClientTimeoutSec * 1000)
                    {
                        break;
                    }
                }
            }

            // Clearing the pending request means a late reply that arrives after a timeout no
            // longer matches as a reply and is not stored.
            this.SetSendingMessage(null);

            if (replyMessage == null)
            {
                this.Logger.Debug("SendMessage : reply timeout");
            }

            // A null result means no matching reply arrived within the timeout.
            return replyMessage;
        }

        /// <summary>
        /// 通信を行うTCPクライアントを利用して
        /// 要求メッセージを送信します。
        /// </summary>
        /// <param name="message">
        /// 送信する要求メッセージ
        /// </param>
        /// <returns>
        /// Udi サーバからの返答メッセージ
        /// </returns>
        public UdiRawServerMessage SendGetMessage(UdiRawClientMessage message)
        {
            // This behaves the same as SendMessage; the overloads below also register a callback
            // when the request succeeds.
            return this.SendMessage(message);
        }

        /// <summary>
        /// 通信を行うTCPクライアントを利用して、ホットリンク登録用の
        /// 要求メッセージを送信します。
        /// </summary>
        /// <param name="requestMessage">
        /// 送信する要求メッセージ
        /// </param>
        /// <param name="callback">
        /// ホットリンクコールバック関数デリゲート
        /// </param>
        /// <returns>
        /// Udi サーバからの返答メッセージ
        /// </returns>
        public UdiRawServerMessage SendGetMessage(UdiRawClientMessage requestMessage, GetDoubleHotLinkCallback callback)
        {
            if (requestMessage == null)
            {
                throw new ArgumentNullException("requestMessage", "requestMessage != null");
            }

            if (callback == null)
            {
                throw new ArgumentNullException("callback", "callback != null");
            }

            var replyMessage = this.SendGetMessage(requestMessage);

            // A callback is registered only when a reply arrived with error code zero; it is
            // stored under the request's job ID, which ProcessHotLink later looks up.
            if (replyMessage != null && replyMessage.ErrorCode == 0)
            {
                this.AddHotLinkCallback(requestMessage.JobId, new HotLinkCallbackDouble(callback));
            }

            return replyMessage;
        }

        public UdiRawServerMessage SendGetMessage(UdiRawClientMessage requestMessage, GetStringHotLinkCallback callback)
        {
            // This overload has no argument checks of its own; a null request reaches SendMessage,
            // which throws ArgumentNullException.
            var replyMessage = this.SendGetMessage(requestMessage);

            if (replyMessage != null && replyMessage.ErrorCode == 0)
            {
                this.AddHotLinkCallback(requestMessage.JobId, new HotLinkCallbackString(callback));
            }

            return replyMessage;
        }

        /// <summary>
        /// 通信を行うTCPクライアントを利用して、ホットリンク登録解除用の
        /// 要求メッセージを送信します。
        /// </summary>
        /// <param name="requestMessage">
        /// 送信する要求メッセージ
        /// </param>
        /// <returns>
        /// Udi サーバからの返答メッセージ
        /// </returns>
        public UdiRawServerMessage SendUnregisterHotLinkMessage(UdiRawClientMessage requestMessage)
        {
            var replyMessage = this.SendMessage(requestMessage);

            if (replyMessage != null && replyMessage.ErrorCode == 0)
            {
                this.m_hotLinkTableLocker.EnterWriteLock();
                try
                {
                    // The key is the negated job ID of the unregister request; for example, a
                    // request with JobId -12 removes the callback stored under 12, and a key that
                    // is not present is simply not removed.
                    this.m_hotLinkCallbacks.Remove(-requestMessage.JobId);
                }
                finally
                {
                    this.m_hotLinkTableLocker.ExitWriteLock();
                }
            }

            return replyMessage;
        }

        /// <summary>
        /// 指定したメッセージがサーバから受信した返答メッセージであるかを判断します。
        /// 具体的には m_sendingMessage と receivedMessage の
        /// - パラメータID
        /// - インデックスの配列
        /// - ジョブID
        /// が同じであれば、返答メッセージであると判断します。
        /// </summary>
        /// <param name="receivedMessage">
        /// 受信したUdiサーバからのメッセージ
        /// </param>
        /// <returns>
        /// 返答メッセージと一致した場合は <see langword="true"/>,
        /// 一致しない場合は<see langword="false"/>。
        /// </returns>
        private bool IsReplyMessageForSendingMessage(UdiRawServerMessage receivedMessage)
        {
            // The read lock stops SendMessage from replacing the pending request while the
            // comparison is in progress.
            this.m_sendingMessageLocker.EnterReadLock();

            try
            {
                // When no request is pending, no received message counts as a reply.
                if (this.m_sendingMessage == null)
                {
                    return false;
                }

                if (receivedMessage.ParameterId != this.m_sendingMessage.ParameterId)
                {
                    return false;
                }

                // Only the first UdiDefinitions.NumberOfIndex entries of each index array are
                // compared, so both arrays must hold at least that many entries.
                for (int i = 0; i < UdiDefinitions.NumberOfIndex; i++)
                {
                    if (receivedMessage.Indexes[i] != this.m_sendingMessage.Indexes[i])
                    {
                        return false;
                    }
                }

                if (receivedMessage.JobId != this.m_sendingMessage.JobId)
                {
                    return false;
                }
            }
            finally
            {
                this.m_sendingMessageLocker.ExitReadLock();
            }

            // This is reached only when every check matched; the lock has already been released by
            // the finally block.
            return true;
        }

        /// <summary>
        /// 同期を行いながら送信メッセージを設定します。
        /// </summary>
        /// <param name="message">
        /// クライアントから送信する要求メッセージ
        /// </param>
        private void SetSendingMessage(UdiRawClientMessage message)
        {
            this.m_sendingMessageLocker.EnterWriteLock();
            try
            {
                this.m_sendingMessage = message;
            }
            finally
            {
                this.m_sendingMessageLocker.ExitWriteLock();
            }
        }

        /// <summary>
        /// 同期を行いながら返答メッセージを設定します。
        /// </summary>
        /// <param name="message">
        /// UdiサーバーからクライアントへのReply
        /// </param>
        private void SetReplyMessage(UdiRawServerMessage message)
        {
            this.m_replyMessageLocker.EnterWriteLock();
            try
            {
                this.m_replyMessage = message;
            }
            finally
            {
                this.m_replyMessageLocker.ExitWriteLock();
            }

            // The event is signalled after the lock is released, and also when the slot is cleared
            // to null; as an auto-reset event, each Set releases one WaitOne and then resets.
            this.m_serverMessageReceivedEvent.Set();
        }

        /// <summary>
        /// 返答メッセージを返します。
        /// </summary>
        /// <returns>
        /// Udi サーバからの返答
        /// </returns>
        private UdiRawServerMessage FindReplyMessage()
        {
            // A write lock is needed because reading also clears the slot, so each stored reply is
            // handed out only once.
            this.m_replyMessageLocker.EnterWriteLock();
            try
            {
                if (this.m_replyMessage != null)
                {
                    var ret = this.m_replyMessage;
                    this.m_replyMessage = null;
                    return ret;
                }
            }
            finally
            {
                this.m_replyMessageLocker.ExitWriteLock();
            }

            return null;
        }

        /// <summary>
        /// ホットリンク要求メッセージに対するクライアント側のコールバックルーチンを追加登録します。
        /// </summary>
        /// <param name="jobId">
        /// 登録ジョブ ID
        /// </param>
        /// <param name="callback">
        /// クライアントのコールバック関数
        /// </param>
        private void AddHotLinkCallback(int jobId, AbstractHotLinkCallback callback)
        {
            this.m_hotLinkTableLocker.EnterWriteLock();
            try
            {
                // Dictionary.Add throws ArgumentException if a callback is already registered for
                // the same job ID.
                this.m_hotLinkCallbacks.Add(jobId, callback);
            }
            finally
            {
                this.m_hotLinkTableLocker.ExitWriteLock();
            }
        }

        /// <summary>
        /// 汎用通信においてUdiサーバからのホットリンク呼び出しの返答を処理します。
        /// </summary>
        /// <param name="replyMessage">
        /// Udi サーバからの返答メッセージ
        /// </param>
        private void ProcessHotLink(UdiRawServerMessage replyMessage)
        {
            var jobId = replyMessage.JobId;
            AbstractHotLinkCallback callback = null;

            this.m_hotLinkTableLocker.EnterReadLock();
            try
            {
                // Messages with an unknown job ID are ignored, and Execute runs while the read
                // lock is held.
                if (this.m_hotLinkCallbacks.TryGetValue(jobId, out callback))
                {
                    callback.Execute(replyMessage);
                }
            }
            finally
            {
                this.m_hotLinkTableLocker.ExitReadLock();
            }
        }

        /// <summary>
        /// 受信したメッセージがホットリンクのコールバックのものであるかを判定する
        /// </summary>
        /// <param name="message">
        /// 返答メッセージ
        /// </param>
        /// <returns>
        /// ホットリンクのコールバックのメッセージであれば、true、そうでなければfalse
        /// </returns>
        private static bool IsHotLinkCallbackMessage(UdiRawServerMessage message)
        {
            if (message == null)
            {
                return false;
            }

            // For example, a message with JobId 0 or a negative job ID, one for TRANS_FILE, or one
            // with a nonzero error code is never dispatched to a hot-link callback.
            if ((message.ParameterId != UdiParameterID.TRANS_FILE)
                && message.JobId > 0 && message.JobId < UdiJobID.DATA_WRITE // ジョブ ID の値が 非ゼロ正数で 100万より小さい
                && message.ErrorCode == 0)
            {
                return true;
            }

            return false;
        }
    }
}

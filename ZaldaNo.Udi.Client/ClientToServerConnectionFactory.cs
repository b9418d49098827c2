/*
 * Builds ClientToServerConnection instances, creating them one at a time under a single lock and
 * retrying when a SocketException is thrown. The ShouldAbortIfErrors flag is static and shared. It
 * becomes true after the first successful creation or when retries run out, and from then on any
 * SocketException is rethrown at once without retrying. The retry count and interval come from
 * application settings.
 */
namespace ZaldaNo.Udi.Client
{
    using System;
    using System.Diagnostics;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;

    using ZaldaNo.Framework.Logging;

    /// <summary>
    /// <see cref="ClientToServerConnection"/>を作成するFactory
    /// </summary>
    internal static class ClientToServerConnectionFactory
    {
        /// <summary>
        /// ロック用オブジェクト
        /// </summary>
        private static readonly object Lock = new object();

        /// <summary>
        /// ロガー
        /// </summary>
        private static ILogger Logger { get; } = LoggingService.Default.GetLogger(nameof(ClientToServerConnectionFactory));

        /// <summary>
        /// エラーが発生したら再試行を行わずに処理を中断するか
        /// </summary>
        private static bool ShouldAbortIfErrors { get; set; } = false;

        /// <summary>
        /// 再試行する場合の待ち時間[ミリ秒]
        /// </summary>
        private static int Interval { get; } = Properties.Settings.Default.ClientToServerConnectionRetryInterval;

        /// <summary>
        /// 再試行する回数
        /// </summary>
        private static int RetryCount { get; } = Properties.Settings.Default.ClientToServerConnectionRetryCount;

        /// <summary>
        /// 既定の引数で<see cref="ClientToServerConnection"/>を作成します。
        /// </summary>
        /// <returns><see cref="ClientToServerConnection"/>を戻します。</returns>
        public static ClientToServerConnection Create()
        {
            return CreateInternal(() => new ClientToServerConnection());
        }

        /// <summary>
        /// 既定の引数で<see cref="ClientToServerConnection"/>を作成します。
        /// </summary>
        /// <param name="udiServerIPAddress">クライアント-サーバ間コネクションを張るUDIのIPアドレス。</param>
        /// <param name="udiServerPortNumber">ポート番号。</param>
        /// <param name="udiClientTimeoutSec">応答を待つタイムアウト時間。</param>
        /// <param name="connectionClosedCallback">コネクションが閉じられたときに呼び出すコールバック。</param>
        /// <returns><see cref="ClientToServerConnection"/>を戻します。</returns>
        public static ClientToServerConnection Create(IPAddress udiServerIPAddress, int udiServerPortNumber, int udiClientTimeoutSec, Action connectionClosedCallback = null)
        {
            return CreateInternal(() => new ClientToServerConnection(udiServerIPAddress, udiServerPortNumber, udiClientTimeoutSec, connectionClosedCallback));
        }

        /// <summary>
        /// <see cref="ClientToServerConnection"/>を作成します。
        /// </summary>
        /// <param name="create">作成する処理。</param>
        /// <returns><see cref="ClientToServerConnection"/>を戻します。</returns>
        private static ClientToServerConnection CreateInternal(Func<ClientToServerConnection> create)
        {
            var sw = new Stopwatch();
            var retry = 0;

            while (true)
            {
                // The stopwatch times each attempt so that the sleep below only makes up the rest
                // of Interval.
                sw.Restart();

                lock (Lock)
                {
                    try
                    {
                        // A null delegate gives a null result, which is still returned and treated
                        // as a success.
                        var result = create?.Invoke();
                        // After any successful creation, later SocketExceptions from any caller
                        // are no longer retried.
                        ShouldAbortIfErrors = true;
                        return result;
                    }
                    catch (SocketException)
                    {
                        // すでに中断する状態になっていたら
                        if (ShouldAbortIfErrors)
                        {
                            Logger.Error(ErrorMessage(retry));
                            // throw; rethrows the original SocketException; other exception types
                            // are not caught at all, so they leave this method on the first
                            // attempt.
                            throw;
                        }

                        // 規定回数以上再試行したなら
                        if (retry >= RetryCount)
                        {
                            // With RetryCount = 3, attempts run with retry 0, 1, 2 and 3, four in
                            // total, and the fourth failure logs "No connection could be made 4
                            // times." before throwing.
                            ShouldAbortIfErrors = true;
                            Logger.Error(ErrorMessage(retry));
                            throw;
                        }
                    }
                }

                Logger.Debug(ErrorMessage(retry));
                sw.Stop();

                // 再試行する場合は少し時間を置く
                var elapsed = (int)sw.ElapsedMilliseconds;
                // The sleep happens outside the lock, so other threads can attempt creation
                // meanwhile; for example, with Interval 500 and a 120 ms attempt it sleeps 380 ms,
                // and if an attempt took longer than Interval it sleeps 1 ms.
                Thread.Sleep(Math.Max(Interval - elapsed, 1));

                retry++;
            }
        }

        /// <summary>
        /// エラーメッセージ文字列を生成します。
        /// </summary>
        /// <param name="retry">試行回数。</param>
        /// <returns>エラーメッセージを戻します。</returns>
        private static string ErrorMessage(int retry)
        {
            return "No connection could be made " + (retry + 1) + " times.";
        }
    }
}

/*
 * String names that applications register as window messages. Every process registering the same
 * string receives the same message id. One set covers the auto-shutdown exchange between the
 * keypad input manager and each application: start request, acknowledgement, then readiness after
 * the user confirms. The others announce a system volume change and a screen keyboard key press.
 */
namespace ZaldaNo.Utilities.WindowMessageNames
{
    /// <summary>
    /// アプリケーションのウィンドウメッセージ名を格納する。
    /// テンキー自動シャットダウン機能用メッセージ名
    /// RegisterWindowMessage関数で使用するため16bit型の文字列で定義すること。
    /// </summary>
    public static class AutoShutdownMessageNames
    {
        /// <summary>
        /// タイムアウトになったとき、各アプリケーションに自動シャットダウン開始要求を
        /// ブロードキャストするためのメッセージ名。
        /// </summary>
        public const string WM_AutoShutdownStart = "WM_AutoShutdownStart";

        /// <summary>
        /// 自動シャットダウン開始要求を受け付けたことをテンキー入力管理制御アプリケーションに返答するための
        /// メッセージ名。
        /// </summary>
        /// <remarks>
        /// このメッセージを受けたときは、アプリケーションをそのままシャットダウンするのではなく、
        /// なんらかの確認をユーザに促し(ダイアログ表示等)、準備が完了する前にユーザが操作を続けて行えるようにすること。
        /// その間はテンキー入力管理制御アプリケーションがタイムアウト状態であるので、通常のテンキー入力を受け付けない状態となる。
        /// </remarks>
        public const string WM_ReceiveAutoShutdownStart = "WM_ReceiveAutoShutdownStart";

        /// <summary>
        /// 確認ダイアログにて、ユーザが「はい」を選択したことをテンキー入力管理制御アプリケーションに通知するための
        /// メッセージ名。
        /// </summary>
        /// <remarks>
        /// 「はい」を選択したことを受け取ることで、テンキー入力管理制御アプリケーションはWindows終了のための
        /// 処理(ショートカットキーキーコードの送信等)を開始する。このメッセージを送信したアプリケーションは、実際に終了されるまでに
        /// 何かの別のメッセージを受けるなどしてタイムアウト状態から回復すると、
        /// テンキー入力管理制御アプリケーションがタイムアウトとなることを妨げる可能性のある状態(アクティブなダイアログ)を
        /// クリアする必要がある。
        /// </remarks>
        public const string WM_AutoShutdownStartReady = "WM_AutoShutdownStartReady";
    }

    /// <summary>
    /// Sender and receiver must register exactly this text; any difference in spelling yields a
    /// different message id.
    /// </summary>
    public static class MappsConfigMessageNames
    {
        public const string WM_SystemVolumeChanged = "WM_SystemVolumeChanged"; // システム音量変更
    }

    /// <summary>
    /// A key press on the screen keyboard is announced under this name.
    /// </summary>
    public static class ScreenKeyboardMessageNames
    {
        public const string WM_ScreenKeyboardPressAlter = "WM_ScreenKeyboardPressAlter"; // 画面キーボードでキー押下
    }
}

/*
 * Abstracts closing or killing a running process.
 */
namespace ZaldaNo.Utilities.Wrapper
{
    public interface IProcess
    {
        // プロセスを閉じる
        void Close();

        // メインウィンドウを閉じる
        bool CloseMainWindow();

        void Kill();
    }
}

using System.Windows;

namespace ZaldaNo.Utilities.Wrapper
{
    /// <summary>
    /// <see cref="MessageBox"/> のクラスプロキシです。
    /// </summary>
    public class SystemMessageBox : IMessageBox
    {
        /// <summary>
        /// <see cref="MessageBox.Show(string, string, MessageBoxButton, MessageBoxImage, MessageBoxResult)"/> を呼び出します。
        /// </summary>
        /// <param name="messageBoxText"></param>
        /// <param name="caption"></param>
        /// <param name="button"></param>
        /// <param name="icon"></param>
        /// <param name="defaultResult"></param>
        /// <returns></returns>
        public MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult)
        {
            // This blocks the calling thread until the user closes the box. No owner window is
            // passed, so the box is not tied to any window.
            return MessageBox.Show(messageBoxText, caption, button, icon, defaultResult);
        }
    }
}

/*
 * Abstracts showing a modal message box using WPF's button, icon and result enums.
 */
using System.Windows;

namespace ZaldaNo.Utilities.Wrapper
{
    public interface IMessageBox
    {
        MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult);
    }
}

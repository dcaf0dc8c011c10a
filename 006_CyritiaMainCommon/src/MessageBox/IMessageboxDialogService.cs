/*
 * Message-box service covering error, warning, validation, no-access and save-query dialogs, plus
 * a family of Show overloads.
 */
namespace Cyritia.Main.Common.MessageBox
{
    public interface IMessageboxDialogService
    {
        /// <summary>
        /// The exception is passed by ref, so an implementation may replace the caller's variable.
        /// </summary>
        void DisplayErrorMessage(ref Exception exception, string errorMessage);
        void DisplayErrorMessage(string errorMessage);
        void DisplayMessage(string message, string caption);
        void DisplayValidationMessage(string message);
        void DisplayWarning(string message, string caption);
        void NoAccessMessage();
        MyMessageBoxResult QuerySaveChanges();

        /// <summary>
        /// The Show overloads run from full settings down to text only; each shorter overload drops
        /// the last parameter of the one above it.
        /// </summary>
        MyMessageBoxResult Show(string messageBoxText, string caption, MyMessageBoxButton button, MyMessageBoxImage icon, MyMessageBoxResult defaultResult, MyMessageBoxOptions options);
        MyMessageBoxResult Show(string messageBoxText, string caption, MyMessageBoxButton button, MyMessageBoxImage icon, MyMessageBoxResult defaultResult);
        MyMessageBoxResult Show(string messageBoxText, string caption, MyMessageBoxButton button, MyMessageBoxImage icon);
        MyMessageBoxResult Show(string messageBoxText, string caption, MyMessageBoxButton button);
        MyMessageBoxResult Show(string messageBoxText, string caption);
        MyMessageBoxResult Show(string messageBoxText);
    }
}

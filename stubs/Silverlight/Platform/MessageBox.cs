// Stand-in for Silverlight 5's MessageBox: no user is here, so each box is answered with its default (OK).
namespace System.Windows
{
    public enum MessageBoxButton { OK = 0, OKCancel = 1 }

    public enum MessageBoxResult { None = 0, OK = 1, Cancel = 2, Yes = 6, No = 7 }

    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageText) { return Show(messageText, "", MessageBoxButton.OK); }

        public static MessageBoxResult Show(string messageText, string caption, MessageBoxButton button)
        {
            Console.Error.WriteLine("[MessageBox] " + (string.IsNullOrEmpty(caption) ? "" : caption + ": ") + messageText);
            return MessageBoxResult.OK;
        }
    }
}

// Stand-in for Silverlight 5's Clipboard: the text is kept in memory.
namespace System.Windows
{
    public static class Clipboard
    {
        static string text;

        public static void SetText(string text)
        {
            if (text == null) throw new ArgumentNullException("text");
            Clipboard.text = text;
        }

        public static string GetText() { return text ?? ""; }

        public static bool ContainsText() { return !string.IsNullOrEmpty(text); }
    }
}

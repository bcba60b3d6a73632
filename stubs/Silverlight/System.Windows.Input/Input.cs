// Stand-in for Silverlight 5: input event arguments, keys and cursors (raised only by code or tests).
namespace System.Windows.Input
{
    public delegate void MouseEventHandler(object sender, MouseEventArgs e);
    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
    public delegate void MouseWheelEventHandler(object sender, MouseWheelEventArgs e);
    public delegate void KeyEventHandler(object sender, KeyEventArgs e);
    public delegate void TextCompositionEventHandler(object sender, TextCompositionEventArgs e);

    public class MouseEventArgs : RoutedEventArgs
    {
        internal Point position;
        public MouseEventArgs() { }
        public MouseEventArgs(Point position) { this.position = position; }
        /// <summary>
        /// relativeTo is ignored and the stored position is returned as given, unlike Silverlight,
        /// which converts it to that element's coordinates.
        /// </summary>
        public Point GetPosition(UIElement relativeTo) { return position; }
    }

    public class MouseButtonEventArgs : MouseEventArgs
    {
        public MouseButtonEventArgs() { }
        public MouseButtonEventArgs(Point position) : base(position) { }
        public bool Handled { get; set; }
        public int ClickCount { get; set; } = 1;
    }

    public sealed class MouseWheelEventArgs : MouseEventArgs
    {
        public int Delta { get; set; }
        public bool Handled { get; set; }
    }

    public sealed class KeyEventArgs : RoutedEventArgs
    {
        public KeyEventArgs() { }
        public KeyEventArgs(Key key) { Key = key; }
        public Key Key { get; set; }
        public int PlatformKeyCode { get; set; }
        public bool Handled { get; set; }
    }

    public sealed class TextCompositionEventArgs : RoutedEventArgs
    {
        public TextCompositionEventArgs(string text) { Text = text; }
        public string Text { get; private set; }
        public bool Handled { get; set; }
    }

    public enum Key
    {
        None, Back, Tab, Enter, Shift, Ctrl, Alt, CapsLock, Escape, Space, PageUp, PageDown, End, Home, Left, Up, Right, Down, Insert, Delete,
        D0, D1, D2, D3, D4, D5, D6, D7, D8, D9, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        NumPad0, NumPad1, NumPad2, NumPad3, NumPad4, NumPad5, NumPad6, NumPad7, NumPad8, NumPad9, Multiply, Add, Subtract, Decimal, Divide, Unknown
    }

    [Flags]
    public enum ModifierKeys { None = 0, Alt = 1, Control = 2, Shift = 4, Windows = 8, Apple = 8 }

    public static class Keyboard
    {
        /// <summary>
        /// Settable here so code and tests can simulate held keys; in Silverlight this property is
        /// read-only and reflects the real keyboard.
        /// </summary>
        public static ModifierKeys Modifiers { get; set; }
    }

    public sealed class Cursor
    {
        internal Cursor(string name) { Name = name; }
        internal string Name { get; private set; }
        public override string ToString() { return Name; }
    }

    public static class Cursors
    {
        public static Cursor Arrow { get; } = new Cursor("Arrow");
        public static Cursor Hand { get; } = new Cursor("Hand");
        public static Cursor Wait { get; } = new Cursor("Wait");
        public static Cursor IBeam { get; } = new Cursor("IBeam");
        public static Cursor SizeNS { get; } = new Cursor("SizeNS");
        public static Cursor SizeWE { get; } = new Cursor("SizeWE");
        public static Cursor SizeNWSE { get; } = new Cursor("SizeNWSE");
        public static Cursor SizeNESW { get; } = new Cursor("SizeNESW");
        public static Cursor None { get; } = new Cursor("None");
        public static Cursor Stylus { get; } = new Cursor("Stylus");
        public static Cursor Eraser { get; } = new Cursor("Eraser");
    }
}

namespace System.Windows
{
    public delegate void DragEventHandler(object sender, DragEventArgs e);

    public sealed class DragEventArgs : RoutedEventArgs
    {
        public IDataObject Data { get; set; }
        public bool Handled { get; set; }
        /// <summary>
        /// Always returns (0,0) in this stub, whatever element is passed, unlike Silverlight, which
        /// reports the drop point.
        /// </summary>
        public Point GetPosition(UIElement relativeTo) { return new Point(); }
    }

    public interface IDataObject
    {
        object GetData(string format);
        bool GetDataPresent(string format);
        string[] GetFormats();
    }

    public static class DataFormats
    {
        public static readonly string FileDrop = "FileDrop";
    }
}

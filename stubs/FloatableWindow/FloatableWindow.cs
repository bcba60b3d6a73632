// Stand-in for the FloatableWindow library (a non-modal, movable ChildWindow): window state and events, no drawing.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace System.Windows.Controls
{
    public class FloatableWindow : ContentControl
    {
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(object), typeof(FloatableWindow), null);
        public static readonly DependencyProperty HasCloseButtonProperty = DependencyProperty.Register("HasCloseButton", typeof(bool), typeof(FloatableWindow), new PropertyMetadata(true));
        public static readonly DependencyProperty HasMinimazeButtonProperty = DependencyProperty.Register("HasMinimazeButton", typeof(bool), typeof(FloatableWindow), null);
        public static readonly DependencyProperty IsMinimazedProperty = DependencyProperty.Register("IsMinimazed", typeof(bool), typeof(FloatableWindow), null);
        public static readonly DependencyProperty ResizeModeProperty = DependencyProperty.Register("ResizeMode", typeof(ResizeMode), typeof(FloatableWindow), new PropertyMetadata(ResizeMode.CanResize));

        bool? dialogResult;

        public FloatableWindow()
        {
            ChildWindows = new List<FloatableWindow>();
            // A window put into a panel of the live tree (as the window manager shows it) is open too.
            Loaded += (s, e) => { if (!PluginHost.OpenWindows.Contains(this)) PluginHost.OpenWindows.Add(this); };
            Unloaded += (s, e) => PluginHost.OpenWindows.Remove(this);
        }

        public object Title { get { return GetValue(TitleProperty); } set { SetValue(TitleProperty, value); } }
        public bool HasCloseButton { get { return (bool)GetValue(HasCloseButtonProperty); } set { SetValue(HasCloseButtonProperty, value); } }
        public bool HasMinimazeButton { get { return (bool)GetValue(HasMinimazeButtonProperty); } set { SetValue(HasMinimazeButtonProperty, value); } }
        public bool IsMinimazed { get { return (bool)GetValue(IsMinimazedProperty); } set { SetValue(IsMinimazedProperty, value); } }
        public ResizeMode ResizeMode { get { return (ResizeMode)GetValue(ResizeModeProperty); } set { SetValue(ResizeModeProperty, value); } }

        /// <summary>The panel that hosts the window while it is shown.</summary>
        public Panel ParentLayoutRoot { get; set; }

        public FloatableWindow ParentWindow { get; set; }

        public List<FloatableWindow> ChildWindows { get; private set; }

        /// <summary>A name that lets windows be hidden, restored or closed together.</summary>
        public string Group { get; set; }

        /// <summary>True while the window is shown modally.</summary>
        public bool IsModal { get; private set; }

        /// <summary>The window's place on its host canvas (Canvas.Left, Canvas.Top); setting it moves the window.</summary>
        public Point Location
        {
            get { return new Point(Canvas.GetLeft(this), Canvas.GetTop(this)); }
            set
            {
                Canvas.SetLeft(this, value.X);
                Canvas.SetTop(this, value.Y);
                Moved?.Invoke(this, new FloatableWindowExnted.EventArgs<Point>(value));
            }
        }

        /// <summary>Setting a result closes the window, as a ChildWindow does.</summary>
        public bool? DialogResult
        {
            get { return dialogResult; }
            set
            {
                dialogResult = value;
                Close();
            }
        }

        public event EventHandler<CancelEventArgs> Closing;
        public event EventHandler Closed;
        public event EventHandler<FloatableWindowExnted.EventArgs<Point>> Moved;

        /// <summary>Shows the window modally; nothing else takes input here, so it only differs in IsModal.</summary>
        public void ShowDialog()
        {
            IsModal = true;
            ShowWindow();
        }

        public void Show()
        {
            IsModal = false;
            ShowWindow();
        }

        /// <summary>Puts the window in the live tree: in ParentLayoutRoot when one is set, else under the root visual.</summary>
        void ShowWindow()
        {
            Visibility = Visibility.Visible;
            if (!PluginHost.OpenWindows.Contains(this)) PluginHost.OpenWindows.Add(this);
            if (ParentLayoutRoot != null)
            {
                if (!ParentLayoutRoot.Children.Contains(this)) ParentLayoutRoot.Children.Add(this);
            }
            else if (Parent == null)
            {
                hostParent = Application.Current?.RootVisual as FrameworkElement;
                // As in Silverlight, Loaded comes after Show has returned.
                Dispatcher.BeginInvoke(() => { if (hostParent != null) RaiseLoaded(); });
            }
            BringToFront(true);
        }

        /// <summary>Raises Closing (which may cancel), closes the child windows still open, then takes the window out of the tree; Closed comes after Close has returned, as at the end of the closing transition.</summary>
        public void Close()
        {
            var args = new CancelEventArgs();
            OnClosing(args);
            if (args.Cancel) return;
            // The child windows it keeps close with it.
            foreach (var child in ChildWindows.Where(PluginHost.OpenWindows.Contains).ToList()) child.Close();
            PluginHost.OpenWindows.Remove(this);
            if (Parent is Panel panel) panel.Children.Remove(this);
            else if (hostParent != null) { hostParent = null; RaiseUnloaded(); }
            IsModal = false;
            Dispatcher.BeginInvoke(() => OnClosed(EventArgs.Empty));
        }

        protected virtual void OnClosing(CancelEventArgs e) { Closing?.Invoke(this, e); }
        protected virtual void OnClosed(EventArgs e) { Closed?.Invoke(this, e); }

        /// <summary>Puts the window above its siblings (Canvas.ZIndex); with focus it also takes the keyboard focus.</summary>
        public void BringToFront(bool focus)
        {
            if (Parent is Panel panel)
            {
                var top = panel.Children.Where(c => c != this).Select(Canvas.GetZIndex).DefaultIfEmpty(0).Max();
                if (Canvas.GetZIndex(this) <= top) Canvas.SetZIndex(this, top + 1);
            }
            if (focus) Focus();
        }

        /// <summary>Lays the window out again after its content or place changed.</summary>
        public virtual void Refresh() { UpdateLayout(); }
    }
}

namespace FloatableWindowExnted
{
    public class EventArgs<T> : System.EventArgs
    {
        public EventArgs(T value) { Value = value; }
        public T Value { get; private set; }
    }
}

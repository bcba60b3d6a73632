// Stand-in for Silverlight 5's SDK ChildWindow: Show puts it in the live tree beside the root visual
// (Loaded fires); Close or setting DialogResult raises Closing, then Closed.
using System.ComponentModel;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public class ChildWindow : ContentControl
    {
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(object), typeof(ChildWindow), null);
        public static readonly DependencyProperty HasCloseButtonProperty = DependencyProperty.Register("HasCloseButton", typeof(bool), typeof(ChildWindow), new PropertyMetadata(true));
        public static readonly DependencyProperty OverlayBrushProperty = DependencyProperty.Register("OverlayBrush", typeof(Brush), typeof(ChildWindow), null);
        public static readonly DependencyProperty OverlayOpacityProperty = DependencyProperty.Register("OverlayOpacity", typeof(double), typeof(ChildWindow), new PropertyMetadata(1.0));

        bool? dialogResult;
        bool open;

        public object Title { get { return GetValue(TitleProperty); } set { SetValue(TitleProperty, value); } }
        public bool HasCloseButton { get { return (bool)GetValue(HasCloseButtonProperty); } set { SetValue(HasCloseButtonProperty, value); } }
        public Brush OverlayBrush { get { return (Brush)GetValue(OverlayBrushProperty); } set { SetValue(OverlayBrushProperty, value); } }
        public double OverlayOpacity { get { return (double)GetValue(OverlayOpacityProperty); } set { SetValue(OverlayOpacityProperty, value); } }

        /// <summary>Setting a result closes an open window.</summary>
        public bool? DialogResult
        {
            get { return dialogResult; }
            set
            {
                if (dialogResult == value && !open) return;
                dialogResult = value;
                Close();
            }
        }

        public event EventHandler<CancelEventArgs> Closing;
        public event EventHandler Closed;

        public void Show()
        {
            if (open) return;
            open = true;
            PluginHost.OpenWindows.Add(this);
            if (Parent == null) hostParent = Application.Current?.RootVisual;
            // As in Silverlight, Loaded comes after Show has returned.
            Dispatcher.BeginInvoke(() => { if (open) { RaiseLoaded(); OnOpened(); } });
        }

        public void Close()
        {
            if (!open) return;
            var e = new CancelEventArgs();
            OnClosing(e);
            if (e.Cancel) { dialogResult = null; return; }
            open = false;
            PluginHost.OpenWindows.Remove(this);
            RaiseUnloaded();
            if (Parent == null) hostParent = null;
            // Closed fires before Close returns; in Silverlight it waits for the closing animation
            // to finish.
            OnClosed(EventArgs.Empty);
        }

        protected virtual void OnOpened() { }
        protected virtual void OnClosing(CancelEventArgs e) { Closing?.Invoke(this, e); }
        protected virtual void OnClosed(EventArgs e) { Closed?.Invoke(this, e); }
    }
}

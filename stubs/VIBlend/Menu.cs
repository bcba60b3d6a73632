// Stand-in for VIBlend's Silverlight menu (VIBlend.Silverlight.Menu): menu bar, context menu and items, no drawing.
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace VIBlend.Silverlight.Controls
{
    public delegate void MenuEventHandler(object sender, MenuEventArgs args);
    public delegate void MenuCancelEventHandler(object sender, MenuCancelEventArgs args);

    public class MenuEventArgs : EventArgs
    {
        public MenuEventArgs(MenuItem item) { MenuItem = item; }
        public MenuItem MenuItem { get; private set; }
    }

    public class MenuCancelEventArgs : CancelEventArgs
    {
        public MenuCancelEventArgs(MenuItem item) { MenuItem = item; }
        public MenuItem MenuItem { get; private set; }
    }

    /// <summary>A menu entry: a header, sub-items, and Click when it is chosen.</summary>
    [ContentProperty("Items")]
    public class MenuItem : ItemsControl
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(MenuItem), new PropertyMetadata(null, (d, e) => { var m = (MenuItem)d; m.RemoveChild(e.OldValue); m.AddChild(e.NewValue); }));

        public object Header { get { return GetValue(HeaderProperty); } set { SetValue(HeaderProperty, value); } }

        public event EventHandler Click;

        /// <summary>A left click chooses the item.</summary>
        protected override void OnMouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (e.Handled) return;
            e.Handled = true;
            PerformClick();
        }

        /// <summary>Chooses the item: raises Click and closes the context menu that holds it.</summary>
        internal void PerformClick()
        {
            if (!IsEnabled) return;
            Click?.Invoke(this, EventArgs.Empty);
            for (var p = Parent; p != null; p = (p as FrameworkElement)?.Parent)
                if (p is ContextMenu menu) { menu.Close(); break; }
        }

        internal override System.Collections.Generic.IEnumerable<DependencyObject> LogicalChildren
        {
            get
            {
                if (Header is DependencyObject h) yield return h;
                foreach (var c in base.LogicalChildren) yield return c;
            }
        }
    }

    /// <summary>A menu bar holding its items.</summary>
    public class Menu : ItemsControl { }

    /// <summary>A menu opened at a point; PopupOpening and PopupClosing may cancel the change.</summary>
    public class ContextMenu : Menu
    {
        public bool IsOpen { get; private set; }

        /// <summary>Where the menu was last opened.</summary>
        internal Point Position { get; private set; }

        public event MenuCancelEventHandler PopupOpening;
        public event MenuEventHandler PopupOpened;
        public event MenuCancelEventHandler PopupClosing;
        public event MenuEventHandler PopupClosed;

        public void Open(Point position)
        {
            var args = new MenuCancelEventArgs(null);
            PopupOpening?.Invoke(this, args);
            if (args.Cancel) return;
            Position = position;
            IsOpen = true;
            PopupOpened?.Invoke(this, new MenuEventArgs(null));
        }

        public void Close()
        {
            if (!IsOpen) return;
            var args = new MenuCancelEventArgs(null);
            PopupClosing?.Invoke(this, args);
            if (args.Cancel) return;
            IsOpen = false;
            PopupClosed?.Invoke(this, new MenuEventArgs(null));
        }
    }
}

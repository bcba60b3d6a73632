// Stand-in for SilverlightContrib's CoolMenu (CoolMenu.dll): a row of items that reports hover and click, no drawing.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SilverlightContrib.Controls
{
    public class SelectedMenuItemArgs : RoutedEventArgs
    {
        public SelectedMenuItemArgs(CoolMenuItem item) { Item = item; }
        public CoolMenuItem Item { get; private set; }
    }

    /// <summary>The menu: hovering an item makes it the current one (MenuIndexChanged), clicking it raises MenuItemClicked.</summary>
    public class CoolMenu : ItemsControl
    {
        int selectedIndex = -1;

        public event EventHandler<SelectedMenuItemArgs> MenuIndexChanged;
        public event EventHandler<SelectedMenuItemArgs> MenuItemClicked;

        internal void OnItemEntered(CoolMenuItem item)
        {
            var index = Items.IndexOf(item);
            if (index == selectedIndex) return;
            selectedIndex = index;
            MenuIndexChanged?.Invoke(this, new SelectedMenuItemArgs(item) { OriginalSource = item });
        }

        internal void OnItemClicked(CoolMenuItem item)
        {
            MenuItemClicked?.Invoke(this, new SelectedMenuItemArgs(item) { OriginalSource = item });
        }
    }

    public class CoolMenuItem : ContentControl
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(CoolMenuItem), null);

        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            (Parent as CoolMenu)?.OnItemEntered(this);
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (e.Handled) return;
            e.Handled = true;
            (Parent as CoolMenu)?.OnItemClicked(this);
        }
    }
}

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VIBlend.Silverlight.Controls;
using ContextMenu = VIBlend.Silverlight.Controls.ContextMenu;


namespace questnotesWebSite.Menu
{
    /// <summary>
    /// Base for context menus. While a menu is open, a transparent popup covers the main view so
    /// that a left or right click anywhere closes the menu.
    /// </summary>
    public class ContextMenuBase : ContextMenu
    {
        /// <summary>
        /// Static, so only one overlay is tracked for all menus. Opening a second menu before the
        /// first closes replaces the reference to the first overlay.
        /// </summary>
        private static System.Windows.Controls.Primitives.Popup _popup;


        /// <summary>
        /// Initializes a new instance of the <see cref="ContextMenuBase"/> class.
        /// </summary>
        public ContextMenuBase()
        {
            this.LostFocus += new RoutedEventHandler(ContextMenuBase_LostFocus);
            this.PopupOpening += new MenuCancelEventHandler(ContextMenuBase_PopupOpening);
            this.PopupOpened += new MenuEventHandler(ContextMenuBase_PopupOpened);
            this.PopupClosed += new MenuEventHandler(ContextMenuBase_PopupClosed);
        }

        /// <summary>
        /// Handles the PopupClosed event of the ContextMenuBase control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="VIBlend.Silverlight.Controls.MenuEventArgs"/> instance containing the event data.</param>
        void ContextMenuBase_PopupClosed(object sender, MenuEventArgs args)
        {
            // Assumes PopupOpening ran first. If no menu has opened yet, _popup is null.
            _popup.IsOpen = false;
        }

        /// <summary>
        /// Handles the PopupOpening event of the ContextMenuBase control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="VIBlend.Silverlight.Controls.MenuCancelEventArgs"/> instance containing the event data.</param>
        void ContextMenuBase_PopupOpening(object sender, MenuCancelEventArgs args)
        {
            // The transparent background is needed for hit testing. Without a brush, the Canvas
            // would not receive clicks.
            var _overlay = new Canvas();
            _overlay.Background = new SolidColorBrush(Colors.Transparent);

            _overlay.MouseLeftButtonDown += new MouseButtonEventHandler(_overlay_MouseLeftButtonDown);
            // Right-click uses the same handler, so it also closes the menu.
            _overlay.MouseRightButtonDown += new MouseButtonEventHandler(_overlay_MouseLeftButtonDown);
            if (MainPage.GetMainViewControl() != null)
            {
                // The overlay is sized to the main view once, at open time. If no main view
                // exists, the overlay stays 0×0 and catches no clicks.
                _overlay.Width = MainPage.GetMainViewControl().ActualWidth;
                _overlay.Height = MainPage.GetMainViewControl().ActualHeight;
            }

            _popup = new System.Windows.Controls.Primitives.Popup { Child = _overlay };
            _popup.IsOpen = true;
        }

        void _overlay_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Handles the PopupOpened event of the ContextMenuBase control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="VIBlend.Silverlight.Controls.MenuEventArgs"/> instance containing the event data.</param>
        void ContextMenuBase_PopupOpened(object sender, MenuEventArgs args)
        {
        }

        /// <summary>
        /// Handles the LostFocus event of the ContextMenuBase control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        void ContextMenuBase_LostFocus(object sender, RoutedEventArgs e)
        {
        }
    }
}

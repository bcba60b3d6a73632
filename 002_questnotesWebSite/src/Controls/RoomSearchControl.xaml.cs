/*
 * Lets the user browse and search rooms from UserDataManager.Rooms in two tabs. The New tab lists
 * every room, and the Search tab lists rooms whose name or owner's character name contains the
 * query text. Selecting a room in either list shows it in that tab's detail control, and
 * double-clicking joins it.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference3;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls
{
    public partial class RoomSearchControl : UserControl
    {
        public RoomSearchControl()
        {
            InitializeComponent();
            this.hyperLinkRefreshSearch.Visibility = System.Windows.Visibility.Collapsed;
            this.hyperLinkRefreshNew.Visibility = System.Windows.Visibility.Collapsed;

            this.Loaded += new RoutedEventHandler(RoomSearchControl_Loaded);
        }

        /// <summary>
        /// The list is bound on Loaded, so UserDataManager.Rooms is read when the control is loaded
        /// rather than when it is constructed.
        /// </summary>
        void RoomSearchControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.listBoxNew.ItemsSource = UserDataManager.Rooms;
        }

        private void buttonSearch_Click(object sender, RoutedEventArgs e)
        {
            search();
        }

        private void hyperLinkRefreshNew_Click(object sender, RoutedEventArgs e)
        {
            var context = ODataServiceFactory.Create();
        }

        private void hyperLinkRefreshSearch_Click(object sender, RoutedEventArgs e)
        {
        }

        private void listBoxNew_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // When the selection is cleared, the cast gives null, so the detail control is handed
            // null and refreshed.
            var room = listBoxNew.SelectedItem as Room;
            this.roomItemControlNew.Room = room;
            this.roomItemControlNew.Refresh();
        }

        private void listBoxSearch_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var room = listBoxSearch.SelectedItem as Room;
            this.roomItemControlSearch.Room = room;
            this.roomItemControlSearch.Refresh();
        }

        private void listBoxNew_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            var room = listBoxNew.SelectedItem as Room;
            // A double-click with nothing selected does nothing.
            if (room != null)
                room.JoinRoom();
        }

        private void listBoxSearch_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            var room = listBoxSearch.SelectedItem as Room;
            if (room != null)
                room.JoinRoom();
        }

        void search()
        {
            // The tab switches first, so the results are visible even when the search is started
            // from the New tab.
            tabControl1.SelectedItem = tabItemSearch;
            // The query is deferred, so the list enumerates it on binding. Contains is
            // case-sensitive, and an empty query matches every room because Contains("") is true.
            var rooms = from r in UserDataManager.Rooms where r.Name.Contains(textBoxQuery.Text) || ServiceDataManager.GetCharacter(r.OwnerId).Name.Contains(textBoxQuery.Text) select r;
            this.listBoxSearch.ItemsSource = rooms;
        }

        private void textBoxQuery_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter runs the same search as the button.
            if (e.Key == Key.Enter)
            {
                search();
            }
        }
    }
}

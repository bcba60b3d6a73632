/*
 * Creates, edits, joins and leaves a room. Create and Edit send the name, password and numeric
 * value to the service on a worker, passing this control as the IServiceAsync<Room> callback, and
 * SetServiceData then calls JoinRoom with the returned room. JoinRoom binds the room, makes the
 * fields read-only for non-owners, disables the map and opens one shared RoomChildWindow. Closing
 * that window tells the server the character left and calls LeaveRoom to restore the create view.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Command;
using questnotesWebSite.Manager;
using questnotesWebSite.Window;
using System.Xml.Linq;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using questnotesWebSite.Interface;
using questnotesWebSite.Data;

namespace questnotesWebSite.Controls
{
    public partial class RoomManagerControl : UserControl, IServiceAsync<Room>
    {
        public RoomManagerControl()
        {
            InitializeComponent();
        }

        public void LeaveRoom()
        {
            // Returns the panel to its create state; clearing RoomWindow makes the next JoinRoom
            // open a new window.
            this.DataContext = null;
            this.buttonEdit.Visibility = Visibility.Visible;
            this.passwordBox1.IsEnabled = true;
            this.textBoxName.IsReadOnly = false;
            this.passwordBox1.Password = "";
            this.textBoxName.Text = "";
            this.buttonCreate.Visibility = Visibility.Visible;
            this.stackPanelEnter.Visibility = Visibility.Collapsed;
            MainPage.GetMainViewControl().RoomWindow = null;
            MainPage.GetMainViewControl().mapContainer1.IsEnabled = true;
        }

        public void JoinRoom(Room room, string password)
        {
            // The PlayerCharacter binding set further down resolves against this DataContext.
            this.DataContext = room;

            UserDataManager.SoundManager.Play("/questnotesWebSite;component/Sound/bell.mp3", false, 501);

            // The joined room is also recorded on the current player character.
            UserDataManager.UsingCharacter.PlayerCharacter.Room = room;

            // The password box is filled only for a locked room and a non-empty password;
            // otherwise it keeps its current text.
            if (room.HasPassword && !string.IsNullOrEmpty(password))
            {
                this.passwordBox1.Password = password;
            }

            this.textBoxName.Text = room.Name;

            // Only the room owner may edit the name and password.
            if (room.OwnerId != UserDataManager.UsingCharacter.Id)
            {
                this.buttonEdit.Visibility = Visibility.Collapsed;
                this.passwordBox1.IsEnabled = false;
                this.textBoxName.IsReadOnly = true;
            }
            else
            {
                this.buttonEdit.Visibility = Visibility.Visible;
                this.passwordBox1.IsEnabled = true;
                this.textBoxName.IsReadOnly = false;
            }

            this.buttonCreate.Visibility = Visibility.Collapsed;
            this.stackPanelEnter.Visibility = Visibility.Visible;

            // The member list binds to the room's PlayerCharacter property and wraps each entry in
            // a list item control.
            var converter = new Binding();
            converter.Path = new PropertyPath("PlayerCharacter");
            converter.Converter = new PlayerCharacterConverter();

            this.listBoxRoom.SetBinding(ListBox.ItemsSourceProperty, converter);

            // The map stays disabled while inside a room, until LeaveRoom re-enables it.
            MainPage.GetMainViewControl().mapContainer1.IsEnabled = false;

            // Only one room window exists; if it is already open, only its title changes, and that
            // title never gets the "(Locked)" prefix.
            if (MainPage.GetMainViewControl().RoomWindow == null)
            {
                Window.RoomChildWindow roomWindow = new Window.RoomChildWindow();

                if (room.HasPassword)
                {
                    roomWindow.Title = "[(Locked)Room]" + room.Name;
                }
                else
                {
                    roomWindow.Title = "[Room]" + room.Name;
                }

                // Closing the window is the single leave path, and the Leave button also ends up
                // here.
                roomWindow.Closed += new EventHandler(this.roomWindow_Closed);

                WindowManager.ShowFloatbleWindow(roomWindow, WindowPositionHorizontal.Right, WindowPositionVertical.Center);

                MainPage.GetMainViewControl().RoomWindow = roomWindow;
            }
            else
            {
                MainPage.GetMainViewControl().RoomWindow.Title = "[Room]" + room.Name;
            }
        }

        private void roomWindow_Closed(object sender, EventArgs e)
        {
            // The leave request runs on a worker, and LeaveRoom resets the panel at once without
            // waiting for a reply.
            AsyncUtility.InvokeByWorker(() =>
            {
                UserDataManager.QuestNotesClient.CharacterLeaveRoomAsync(UserDataManager.UserToken);
            });
            
            this.LeaveRoom();
        }

        /// <summary>
        /// 作成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCreate_Click(object sender, RoutedEventArgs e)
        {
            // Values are read on the UI thread before the worker starts; the cast drops the
            // fraction, e.g. 4.7 becomes 4.
            string name = this.textBoxName.Text;
            string password = this.passwordBox1.Password;
            int value = (int)numericUpDown1.Value;

            AsyncUtility.InvokeByWorker(() =>
            {
                UserDataManager.QuestNotesClient.CreateRoomAsync(
                    UserDataManager.UserToken,
                    name,
                    password,
                    value,
                    this);
            });
        }

        /// <summary>
        /// 編集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEdit_Click(object sender, RoutedEventArgs e)
        {
            string name = this.textBoxName.Text;
            string password = this.passwordBox1.Password;
            int value = (int)numericUpDown1.Value;

            AsyncUtility.InvokeByWorker(() =>
            {
                UserDataManager.QuestNotesClient.CharacterChangeRoomStatusAsync(
                    UserDataManager.UserToken,
                    null,
                    name,
                    password,
                    value,
                    this);
            });
        }

        /// <summary>
        /// Turns the room's PlayerCharacter collection into list item controls showing each
        /// member's Character; it only converts one way.
        /// </summary>
        private class PlayerCharacterConverter: IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                var characterList = value as IEnumerable<PlayerCharacter>;

                return characterList.Select(p => new ListItemCommunityCharacterControl { Character = p.Character });
            }

            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                throw new NotImplementedException();
            }
        }

        private void buttonKick_Click(object sender, RoutedEventArgs e)
        {
            var listBoxItem = this.listBoxRoom.SelectedItem as ListItemCommunityCharacterControl;

            if (listBoxItem != null)
            {
                // The kick request is not awaited, and the member list is filtered locally at
                // once.
                UserDataManager.QuestNotesClient.CharacterKickAsync(UserDataManager.UserToken, listBoxItem.Character.Id, KickType.Room);

                // Assigning ItemsSource directly replaces the binding set in JoinRoom with a plain
                // list that no longer follows the room.
                this.listBoxRoom.ItemsSource = this.listBoxRoom.Items.Where(o => o != listBoxItem).ToList();
            }
        }

        private void buttonLeave_Click(object sender, RoutedEventArgs e)
        {
            // Closing the window raises roomWindow_Closed, which notifies the server and resets
            // this panel.
            MainPage.GetMainViewControl().RoomWindow.Close();
        }

        public void SetServiceData(Room data)
        {
            // A null reply is ignored; otherwise the room is joined, and the password just typed
            // is shown again.
            if (data != null)
            {
                this.JoinRoom(data, this.passwordBox1.Password);
            }
        }
    }
}

/*
 * Shows one chat room as a list entry: its name, lock icon, owner, member count and small member
 * icons. Refresh runs when the control loads and fills the labels from Room. If the owner's
 * character is known locally, it asks the service on a worker for the room's member IDs and passes
 * this control as the callback. SetServiceData then receives those IDs, writes the real count and
 * adds one mini character control per ID. Clicking the room name joins the room.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using questnotesWebSite.Window;

namespace questnotesWebSite.Controls
{
    public partial class RoomItemControl : UserControl, IServiceAsync<List<string>>
    {
        /// <summary>
        /// 部屋情報
        /// </summary>
        public questnotesWebSite.ServiceReference1.Room Room { get; set; }

        /// <summary>
        /// 詳細表示
        /// </summary>
        public Visibility VisibleDetail
        {
            get
            {
                // The detail panel's own Visibility is the only state behind this property; no
                // separate field is kept.
                return this.stackPanelDetail.Visibility;
            }
            set
            {
                this.stackPanelDetail.Visibility = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RoomItemControl()
        {
            InitializeComponent();
            // Labels are filled only at load time, so Room must be set before the control enters
            // the visual tree, or Refresh must be called again afterwards.
            this.Loaded += new RoutedEventHandler(RoomItemControl_Loaded);
        }

        /// <summary>
        /// 再表示
        /// </summary>
        public void Refresh()
        {
            // SetServiceData only appends icons, so clearing here keeps a repeated Refresh from
            // stacking old member icons.
            this.wrapPanel1.Children.Clear();
            if (Room != null)
            {
                this.hyperLinkButtonRoomName.Content = Room.Name;
                this.imageLock.Visibility = this.Room.IsVisibleLock;
                // Owner name, count and member request all depend on the owner's character being
                // found; if it is not, those labels keep their previous text.
                var character = ServiceDataManager.GetCharacter(Room.OwnerId);
                if (character != null)
                {
                    this.textblockOwner.Text = ServiceDataManager.GetCharacter(Room.OwnerId).CharacterBase.Name;
                    // A placeholder with an empty count, e.g. "  / 5", shown until SetServiceData
                    // writes the actual number.
                    this.textblockCharacterCount.Text = "  / " + Room.MaxCount;
                    System.Action action = () =>
                    {
                        // Passing this as the callback sends the returned list of member character
                        // IDs to SetServiceData.
                        UserDataManager.QuestNotesClient.GetRoomCharacterAsync(Room.Id, this);
                    };
                    AsyncUtility.InvokeByWorker(action, false);
                }
            }
            else
            {
                hyperLinkButtonRoomName.Content = "";
                // With no Room the lock icon is left visible and every label is blanked.
                this.imageLock.Visibility = Visibility.Visible;
                this.textblockOwner.Text = "";
                this.textblockCharacterCount.Text = "";
            }
        }
        void RoomItemControl_Loaded(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// サービスデータを登録する。
        /// </summary>
        /// <param name="data">登録するデータ</param>
        public void SetServiceData(List<string> data)
        {
            // Three returned IDs in a room with MaxCount 5 give "3 / 5".
            this.textblockCharacterCount.Text = data.Count + " / " + Room.MaxCount;
            foreach (var characterId in data)
            {
                var item = new ListItemCommunityCharacterControl();
                item.ViewType = ViewType.Mini;
                item.Character = ServiceDataManager.GetCharacter(characterId);
                this.wrapPanel1.Children.Add(item);
            }
        }

        private void hyperLinkButtonRoomName_Click(object sender, RoutedEventArgs e)
        {
            // Room must be non-null here; the click goes straight to the room's join call.
            Room.JoinRoom();
        }
    }
}

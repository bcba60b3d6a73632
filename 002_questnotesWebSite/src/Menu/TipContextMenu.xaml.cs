/*
 * Context menu for tiles on a board map, kept as one static instance that Open reconfigures on
 * each use. Copy and cut put the tip object on the user data manager's edit clipboard. Cut and
 * delete also remove the matching entry from the board's TipObjectList and erase the object from
 * the map. Paste builds a create command at the menu's Location from whatever the clipboard holds,
 * a Character or a TipObject, and runs it. When the paste checkbox is ticked, the command is also
 * recorded on the board. The menu refuses to close while that checkbox has focus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using VIBlend.Silverlight.Controls;
using questnotesWebSite.Command;
using questnotesWebSite.Data;
using QuestNotesCommon.Interface;

namespace questnotesWebSite.Menu
{
    public partial class TipContextMenu : ContextMenuBase
    {
        /// <summary>
        /// Created once when the type is first used, so the TipObject and Location set by one Open
        /// call stay until the next.
        /// </summary>
        private static TipContextMenu instance = new TipContextMenu();

        public static void Open(Point point, TipObject tipObject, Point location)
        {
            instance.TipObject = tipObject;

            // With no tip object, copy, cut and delete are disabled and only paste can be enabled.
            bool isObject = (tipObject != null);
            instance.menuCopy.IsEnabled = isObject;
            instance.menuCut.IsEnabled = isObject;
            instance.menuDelete.IsEnabled = isObject;

            instance.Location = location;

            // Paste is enabled only for the two clipboard types that menuPaste_Click can turn into
            // create commands.
            bool isEnablePaste = (Manager.UserDataManager.EditClipboard is TipObject || Manager.UserDataManager.EditClipboard is ServiceReference1.Character);
            instance.menuPaste.IsEnabled = isEnablePaste;

            // point positions the popup, while Location is the board coordinate that pasted
            // commands are placed at.
            instance.Open(point);
        }

        public TipContextMenu()
        {
            InitializeComponent();

            this.PopupClosing += new MenuCancelEventHandler(TipContextMenu_PopupClosing);
        }

        void TipContextMenu_PopupClosing(object sender, MenuCancelEventArgs args)
        {
            // Closing is cancelled while the paste checkbox holds focus, so ticking it does not
            // dismiss the menu.
            if (FocusManager.GetFocusedElement() == this.checkBoxPaste)
            {
                args.Cancel = true;
            }
        }

        public Point Location
        {
            get;
            set;
        }

        public TipObject TipObject
        {
            get;
            set;
        }

        private void menuDelete_Click(object sender, EventArgs e)
        {
            // Board entries store coordinates as strings, so the tip's X and Y are compared via
            // ToString; for example, location (3, 5) matches LocationX "3" and LocationY "5". Only
            // the first match is removed, and nothing happens if none matches.
            var tipObject = Manager.UserDataManager.BoardData.TipObjectList.Where(p => (p.LocationX == TipObject.Location.X.ToString() && p.LocationY == TipObject.Location.Y.ToString())).FirstOrDefault();

            if (tipObject != null)
            {
                Manager.UserDataManager.BoardData.TipObjectList.Remove(tipObject);
                MainPage.GetMainViewControl().mapContainer1.map1.DeleteObject(this.TipObject.Location, ObjectType.TipObject);
            }
        }

        private void menuCut_Click(object sender, EventArgs e)
        {
            Manager.UserDataManager.EditClipboard = this.TipObject;
            var tipObjectList = Manager.UserDataManager.BoardData.TipObjectList;
            // Unlike delete, the map object is erased here whether or not a list entry matched.
            tipObjectList.Remove(tipObjectList.Where(p => (p.LocationX == TipObject.Location.X.ToString() && p.LocationY == TipObject.Location.Y.ToString())).FirstOrDefault());
            MainPage.GetMainViewControl().mapContainer1.map1.DeleteObject(this.TipObject.Location, ObjectType.TipObject);
        }

        private void menuCopy_Click(object sender, EventArgs e)
        {
            Manager.UserDataManager.EditClipboard = this.TipObject;
        }

        private void menuPaste_Click(object sender, EventArgs e)
        {
            // ペーストした内容が人ならば
            if (Manager.UserDataManager.EditClipboard is ServiceReference1.Character)
            {
                var character = Manager.UserDataManager.EditClipboard as ServiceReference1.Character;
                var createCommand = CreateCommandFromCharacter(character);

                // The character command runs through EventUtility.InvokeSelf with true, while the
                // tile path calls the command's own InvokeSelf.
                Utility.EventUtility.InvokeSelf(createCommand, true);

                // The command runs either way. Only with the checkbox ticked is it stored in
                // ObjectList and added to the board's autocomplete entries.
                if (checkBoxPaste.IsChecked == true)
                {
                    Manager.UserDataManager.BoardData.ObjectList.Add(createCommand);
                    Controls.CommandControl.AutoCompleteManager.Update(null, createCommand, Controls.CommandControl.AutoCompleteType.Board);
                }
            }
            // ペーストした内容がタイルであれば
            else if (Manager.UserDataManager.EditClipboard is TipObject)
            {
                var tip = Manager.UserDataManager.EditClipboard as TipObject;
                var createCommand = CreateCommandFromTipObjecct(tip);

                createCommand.InvokeSelf();

                if (checkBoxPaste.IsChecked == true)
                {
                    // As with characters, an unticked paste runs the command without adding it to
                    // TipObjectList.
                    Manager.UserDataManager.BoardData.TipObjectList.Add(createCommand);
                }
            }
        }

        /// <summary>
        /// The copy keeps the source tile's color and its three event ids, but its position comes
        /// from the menu's Location rather than from the source tile.
        /// </summary>
        private CreateTipObjectCommand CreateCommandFromTipObjecct(TipObject tip)
        {
            var command = new CreateTipObjectCommand();

            command.LocationX = this.Location.X.ToString();
            command.LocationY = this.Location.Y.ToString();

            command.BoardObject = new ServiceReference1.BoardObject();
            command.BoardObject.Color = tip.Color;
            command.BoardObject.RoundEventId = tip.RoundEventId;
            command.BoardObject.EventId = tip.EventId;
            command.BoardObject.EnterEventId = tip.EnterEventId;

            return command;
        }

        private CreateObjectCommand CreateCommandFromCharacter(ServiceReference1.Character character)
        {
            // The new name is based on the character's PrivateId, falling back to "object" when
            // that is null or empty.
            var creatingName = character.PrivateId;

            if (string.IsNullOrEmpty(character.PrivateId))
            {
                creatingName = "object";
            }

            // GetSequenceName receives every CreateObjectCommand on the board, a selector for its
            // PrivateId and a format with a {0} slot, for example "object{0}", to build the new
            // PrivateId.
            var name = Utility.CollectionUtility.GetSequenceName<CreateObjectCommand>(Manager.UserDataManager.BoardData.ObjectList, (CreateObjectCommand createCommand) =>
            {
                return createCommand.PrivateId;
            }, creatingName + "{0}");

            var command = new CreateObjectCommand();

            command.PrivateId = name;

            command.LocationX = this.Location.X.ToString();
            command.LocationY = this.Location.Y.ToString();

            // Cloned only when present; otherwise the command's BoardObject stays unset.
            if (character.BoardObject != null)
            {
                command.BoardObject = character.BoardObject.Clone();
            }

            command.BaseCharacterId = character.BaseCharacterId;

            // ローカルの場合はアトリビュートを変更
            if (string.IsNullOrEmpty(character.LocalSourceId) == false)
            {
                // A non-empty LocalSourceId replaces the BaseCharacterId set just above, and
                // IsLocal marks the command as local.
                command.BaseCharacterId = character.LocalSourceId;
                command.IsLocal = true;
            }

            return command;
        }

        private void checkBoxPaste_Click(object sender, RoutedEventArgs e)
        {
            // フォーカスを強制的に移すことで、操作パネルの値を確定させる
            this.Focus();
        }
    }
}

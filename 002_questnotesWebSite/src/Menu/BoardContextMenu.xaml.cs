/*
 * Context menu for a board, shown through one static instance. Open stores the target board and
 * enables copy, cut, delete, navigate and tip only when a board is given. It enables paste only
 * when the edit clipboard holds a BoardData, then shows the menu. The click handlers act on the
 * stored board through UserDataManager: copy and cut put a clone on the clipboard, paste adds a
 * renamed clone with a new id to the scenario's board list, and navigate and tip pass the board to
 * other views.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Utility;
using QuestNotesCommon.Interface;
namespace questnotesWebSite.Menu
{
    public partial class BoardContextMenu : ContextMenuBase
    {
        #region フィールド
        /// <summary>
        /// Every Open call reuses this instance, so BoardData always holds the board from the
        /// latest call.
        /// </summary>
        private static BoardContextMenu instance = new BoardContextMenu();
        #endregion

        #region アクセサ
        public questnotesWebSite.Data.BoardData BoardData { get; set; }
        #endregion

        #region メソッド
        public static void Open(Point point, questnotesWebSite.Data.BoardData boardData)
        {
            instance.BoardData = boardData;
            bool enabled = (boardData != null);
            instance.menuCopy.IsEnabled = enabled;
            instance.menuCut.IsEnabled = enabled;
            instance.menuDelete.IsEnabled = enabled;
            instance.menuNavigate.IsEnabled = enabled;
            instance.menuViewTip.IsEnabled = enabled;



            // Paste depends only on the clipboard, so it stays available when the menu opens on
            // empty space with no board.
            var board = Manager.UserDataManager.EditClipboard as questnotesWebSite.Data.BoardData;
            instance.menuPaste.IsEnabled = (board != null);

            instance.Open(point);
        }
        #endregion

        #region コンストラクタ
        public BoardContextMenu()
        {
            InitializeComponent();
        }
        #endregion

        #region イベントハンドラ
        private void menuCopy_Click(object sender, EventArgs e)
        {
            //コピー
            Manager.UserDataManager.EditClipboard = BoardData.Clone();
        }

        private void menuCut_Click(object sender, EventArgs e)
        {
            //切り取り
            Manager.UserDataManager.ScenarioData.DeleteBoard(BoardData);
            // The clone is taken after the board is deleted from the scenario; the object still
            // holds its data.
            Manager.UserDataManager.EditClipboard = BoardData.Clone();
        }

        private void menuPaste_Click(object sender, EventArgs e)
        {
            //貼り付け
            var source = Manager.UserDataManager.EditClipboard as questnotesWebSite.Data.BoardData;
            if (source != null)
            {
                // The clipboard entry is cloned again, so repeated pastes add separate objects.
                var item = source.Clone();
                Func<questnotesWebSite.Data.BoardData, String> func = b => { return b.Name; };
                // The new name is built from item.Name with a "{0}" slot, checked against the
                // names already in BoardDataList.
                string temp = CollectionUtility.GetSequenceName(Manager.UserDataManager.ScenarioData.BoardDataList, func, item.Name + "{0}");

                item.Name = temp;
                // A fresh id keeps the pasted board apart from the board it was copied from.
                item.Id = Manager.UserDataManager.ScenarioData.GetNewBoardId();
                Manager.UserDataManager.ScenarioData.BoardDataList.Add(item);
            }
        }

        private void menuDelete_Click(object sender, EventArgs e)
        {
            //削除
            Manager.UserDataManager.ScenarioData.DeleteBoard(BoardData);
        }

        private void menuNavigate_Click(object sender, EventArgs e)
        {
            bool refresh = false;
            BoardUtility.NavigateWithCommand(BoardData.Id, true, -1, -1, refresh, true, true, true);
        }

        private void menuViewTip_Click(object sender, EventArgs e)
        {
            Controls.Master.Window.BoardTipPreviewWindow.Show(BoardData, false, null);
        }
        #endregion

    }
}

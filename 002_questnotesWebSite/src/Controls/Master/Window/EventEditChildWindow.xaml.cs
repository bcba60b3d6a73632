/*
 * Edits one EventData as a tree of commands. Refresh turns the data and its nested child events
 * into CommandTreeviewItem nodes, and SaveData walks the tree back into CommandList, ChildEvent
 * and the event ids held by the commands. Container commands (If, Loop, Check) hold their child
 * event as nested items. Branch nodes (else, check failure, message choices) are kept in the
 * owner's PartyTreeViewItems and shown as siblings right after it, and refreshNods restores that
 * layout and a trailing blank node in every list after each structural change. Editing goes
 * through one reused CommandChildWindow, whose Closing handler calls SetCommand to replace the
 * matching node or insert a new one above or below the selection, as the shift state chosen by
 * keys, focus and menus decides.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using questnotesWebSite.Extend;
using questnotesWebSite.Data;
using questnotesWebSite.Command;
using System.Collections.Generic;
using System.ComponentModel;
using questnotesWebSite.Utility;
using questnotesWebSite.Enums;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Controls.Master.Window
{
    public partial class EventEditChildWindow : FloatableWindow
    {

        #region プロパティ
        /// <summary>
        /// 編集フラグ
        /// </summary>
        public bool IsEdited
        {
            get
            { return isEdited; }
            set
            {
                isEdited = value;
                // Setting true adds one asterisk to the title and setting false strips the last
                // character only when it is an asterisk, so "Event" becomes "Event*" and back
                // again, and repeated sets never stack marks.
                if (value)
                {
                    if (!Title.ToString().EndsWith("*"))
                    {
                        Title += "*";
                    }
                }
                else
                {
                    if (Title.ToString().EndsWith("*"))
                    {
                        Title = Title.ToString().Remove(Title.ToString().Count() - 1);
                    }
                }
            }
        }

        public EventReferControl EventReferControl { get; set; }
        #endregion

        /// <summary>
        /// Id the event had when it was last saved through SaveData. When it is set, SaveData
        /// allows one existing entry with the same id in ParentEvenList, and after a save without a
        /// conflict it is overwritten with the saved id.
        /// </summary>
        public string BaseId { get; set; }

        public string BoardId { get; set; }
        /// <summary>
        /// データタイプ
        /// </summary>
        public EditType EditType { get; set; }

        #region ワーク

        /// <summary>
        /// 編集状態
        /// </summary>
        private bool isEdited = false;

        /// <summary>
        /// ダブルクリック
        /// </summary>
        private bool isDoubleClicked = false;

        /// <summary>
        /// シフト状態
        /// </summary>
        private bool isShifted = false;

        /// <summary>
        /// イベントデータ取得、設定
        /// </summary>
        public EventData EventData { get; set; }

        #endregion

        #region コンストラクタ
        public EventEditChildWindow()
        {
            InitializeComponent();
            EditType = EditType.Normal;
            // Any EventData assigned before the window loads replaces this default, because the
            // tree is only built by Refresh in the Loaded handler.
            EventData = new EventData();

            //コントロールのセットアップ
            EventData.Name = "新規イベント";
            Loaded += new RoutedEventHandler(EventEditChildWindow_Loaded);

            Group = "event";

            // Combined in Refresh with the scenario's read-only flag to decide whether OK is
            // enabled.
            IsAllowEdit = true;

            // The handler keeps the SelectedItem property in sync with the tree. The editing, drag
            // and insertion code reads that property rather than the tree itself.
            treeViewEvent.SelectedItemChanged += new RoutedPropertyChangedEventHandler<object>(treeViewEvent_SelectedItemChanged);
            HasMinimazeButton = true;
        }
        #endregion
        /// <summary>
        /// 選択中のアイテム
        /// </summary>
        public CommandTreeviewItem SelectedItem { get; set; }

        /// <summary>
        /// New is disabled on branch nodes. Delete is enabled only for draggable nodes, which
        /// excludes the blank and branch nodes this class creates with CanDrag false. A null
        /// selection leaves both buttons as they were and still clears SelectedItem.
        /// </summary>
        private void treeViewEvent_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            SelectedItem = (CommandTreeviewItem)e.NewValue;

            if (SelectedItem != null)
            {
                if (SelectedItem.IsPartyNode)
                {
                    splitButtonNew.IsEnabled = false;
                }
                else
                {
                    splitButtonNew.IsEnabled = true;
                }

                if (SelectedItem.CanDrag)
                {
                    buttonDelete.IsEnabled = true;
                }
                else
                {
                    buttonDelete.IsEnabled = false;
                }
            }

        }

        /// <summary>
        /// Dragn&Dropの完了時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewDropTarget_ItemDragCompleted(object sender, ItemDragEventArgs e)
        {
            // Branch nodes are siblings of their owner, not children, so dragging the owner does
            // not carry them along. refreshNods pulls them out, reinserts them after the owner's
            // new position and rebuilds the blank nodes.
            refreshNods();
            IsEdited = true;
        }

        /// <summary>
        /// 編集可能
        /// </summary>
        public bool IsAllowEdit { get; set; }

        /// <summary>
        /// Dragn&Dropの開始時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewDropTarget_ItemDragStarting(object sender, ItemDragEventArgs e)
        {
            // isDoubleClicked is set whenever EditSelectedItem opens the command window. The next
            // drag start is cancelled and clears the flag, so the press of a double-click does not
            // begin a drag.
            if (isDoubleClicked)
            {
                e.Cancel = true;
                e.Handled = true;
                isDoubleClicked = false;
            }
            else
            {
                var item = SelectedItem;
                if (item != null)
                {
                    //移動不可能
                    if (!item.CanDrag)
                    {
                        e.Cancel = true;
                        e.Handled = true;
                    }
                    else
                    {
                        //子供がいる場合はドロップを禁止にする。
                        if (item.PartyTreeViewItems.Count > 0)
                        {
                            // While the owner is dragged, its branch nodes refuse drops, so it
                            // cannot be dropped into one of its own branches.
                            // recurrenceDeletePartyNode and recurrenceRefresh set AllowDrop back
                            // to true when refreshNods runs.
                            foreach (CommandTreeviewItem cItem in item.PartyTreeViewItems)
                            {
                                cItem.AllowDrop = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Drag&Dropを変更
        /// </summary>
        /// <param name="items"></param>
        private void changeAllowDrop(IEnumerable<CommandTreeviewItem> items)
        {
            foreach (var item in items)
            {
                item.AllowDrop = false;
                changeAllowDrop(item.Items.Cast<CommandTreeviewItem>());
            }
        }

        void EventEditChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        public override void Refresh()
        {
            // Rebuilds the whole tree from EventData. The id is read with double.Parse, so
            // EventData.Id must be a numeric string by the time this runs; for example, "12" is
            // shown as 12.
            treeViewEvent.Items.Clear();

            if (EventData != null)
            {
                textBoxName.Text = EventData.Name;
                numericUpDownId.Value = double.Parse(EventData.Id);
                recurrenceShowEventData(EventData, treeViewEvent.Items);
            }

            // recurrenceShowEventData leaves each container's blank node first, with the loaded
            // children after it. refreshNods moves the blank nodes to the end of every list and
            // puts branch nodes after their owners. Afterwards OK is enabled only if the scenario
            // is not read-only and IsAllowEdit is true.
            refreshNods();

            //ボタンをロック
            OKButton.IsEnabled = !MainPage.GetMainViewControl().masterMenu.IsReadOnlyScneario && IsAllowEdit;
        }

        /// <summary>
        /// Each command becomes a node, followed directly by its branch nodes. A branch or
        /// container node whose CallEventId matches the Id of one of this event's child events gets
        /// that event's commands nested inside it by recursion. Only ChildEvent of the event being
        /// shown is searched at each level. An id with no match leaves the node holding just its
        /// blank node.
        /// </summary>
        private void recurrenceShowEventData(EventData eventData, ItemCollection items)
        {
            foreach (BaseCommand command in eventData.CommandList)
            {
                var control = createCommandTreeViewItem(command);
                items.Add(control);

                //パーティ用をツリーに追加
                foreach (var partyNode in control.PartyTreeViewItems)
                {
                    items.Add(partyNode);

                    //イベントが紐ついている場合は、ノードを増やす
                    var subEvent = eventData.ChildEvent.Where(p => p.Id == partyNode.CallEventId).FirstOrDefault();
                    if (subEvent != null)
                    {
                        recurrenceShowEventData(subEvent, partyNode.Items);
                    }
                }

                //子ノードをツリーにぶら下げる場合
                if (control.CanHaveChildNode)
                {
                    //コールイベントがあるか
                    var subEvent = eventData.ChildEvent.Where(p => p.Id == control.CallEventId).FirstOrDefault();
                    if (subEvent != null)
                    {
                        recurrenceShowEventData(subEvent, control.Items);
                    }
                }
            }
        }

        /// <summary>
        /// Container commands point CallEventId at the event they run: TrueEventId for If, EventId
        /// for Loop, SuccessEventId for Check. They also get a blank child node. If, Check and
        /// Message commands then get their branch nodes. Every node gets the double-click and paste
        /// handlers.
        /// </summary>
        private CommandTreeviewItem createCommandTreeViewItem(BaseCommand command)
        {
            CommandTreeviewItem control = new CommandTreeviewItem();
            control.CommandData = command;
            control.CanHaveChildNode = false;

            if (isContainerNodeCommand(command.GetType()))
            {
                if (command is IfCommand)
                {
                    var com = command as IfCommand;
                    control.CallEventId = com.TrueEventId;
                }
                else if (command is LoopCommand)
                {
                    var com = command as LoopCommand;
                    control.CallEventId = com.EventId;
                }
                else if (command is CheckCommand)
                {
                    var com = command as CheckCommand;
                    control.CallEventId = com.SuccessEventId;
                }
                control.CanHaveChildNode = true;
                addSpaceNode(control.Items);
            }

            //コマンドがIFCommandの場合
            if (command is IfCommand)
            {
                createIfSwitch(control, command as IfCommand);
            }

            //コマンドがCheckCommandの場合
            if (command is CheckCommand)
            {
                createCheckSwitch(control, command as CheckCommand);
            }

            if (command is MessageCommand)
            {
                createSeletionSwitch(control, command as MessageCommand);
            }

            control.DoubleClick += new MouseButtonEventHandler(control_DoubleClick);
            control.Pasted += new CommandTreeviewItem.ClipBoardEventHandler(control_Pasted);

            return control;
        }

        /// <summary>
        /// Adds the failure branch only when IsFalseEventNodeEnabled is set. The branch links to
        /// FailurEventId and, like every branch node, cannot be dragged. It holds a blank node so
        /// its first command can be added.
        /// </summary>
        private void createCheckSwitch(CommandTreeviewItem ownerItem, CheckCommand commandData)
        {
            if (commandData.IsFalseEventNodeEnabled)
            {
                CommandTreeviewItem control = new CommandTreeviewItem();
                control.Header = "[分岐]判定失敗の場合";
                control.CanDrag = false;
                control.CallEventId = commandData.FailurEventId;
                control.IsPartyNode = true;
                control.CanHaveChildNode = true;
                addSpaceNode(control.Items);
                control.DoubleClick += new MouseButtonEventHandler(control_DoubleClick);
                control.Pasted += new CommandTreeviewItem.ClipBoardEventHandler(control_Pasted);
                ownerItem.PartyTreeViewItems.Add(control);
            }
        }

        /// <summary>
        /// Runs in a fixed order: remove every branch node, reinsert each one directly after its
        /// owner, then replace the blank nodes so each list ends with exactly one. Removing first
        /// ensures that branch nodes left elsewhere by a drag or insertion are neither duplicated
        /// nor left behind.
        /// </summary>
        private void refreshNods()
        {
            recurrenceDeletePartyNode(treeViewEvent.Items);
            recurrenceAddPartyNode(treeViewEvent.Items);
            recurrenceRefresh(treeViewEvent.Items);
        }

        /// <summary>
        /// 関係ないパーティーを削除
        /// </summary>
        private void recurrenceDeletePartyNode(ItemCollection items)
        {
            // Children are cleaned while the branch nodes are still in this list, so branches
            // nested inside branch nodes are reached as well.
            foreach (CommandTreeviewItem item in items)
            {
                if (item.CanHaveChildNode)
                {
                    recurrenceDeletePartyNode(item.Items);
                }
            }
            // ToList takes a snapshot because items is modified during the loop. Removed branch
            // nodes stay in their owner's PartyTreeViewItems together with their children, ready
            // for recurrenceAddPartyNode.
            var partyItems = items.Cast<CommandTreeviewItem>().Where(p => p.IsPartyNode).ToList();
            foreach (CommandTreeviewItem item in partyItems)
            {
                item.AllowDrop = true;

                items.Remove(item);
            }
        }

        /// <summary>
        /// パーティーを追加
        /// </summary>
        private void recurrenceAddPartyNode(ItemCollection items)
        {
            // Owners are collected first, and each is found again by scanning, because every
            // insertion shifts the indexes. Branches are inserted in reverse at i + 1 so they keep
            // their order: for branches A and B, B goes to i + 1, then A goes to i + 1, giving
            // owner, A, B.
            var itemsExceptEmptyParty = items.Cast<CommandTreeviewItem>().Where(p => p.PartyTreeViewItems.Count != 0).ToList();
            foreach (CommandTreeviewItem item in itemsExceptEmptyParty)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    if (items[i] == item)
                    {
                        foreach (CommandTreeviewItem partyItem in item.PartyTreeViewItems.Reverse<CommandTreeviewItem>())
                        {
                            items.Insert(i + 1, partyItem);
                        }
                        break;
                    }
                }
            }

            // Recursion runs after the insertions, so the branch nodes just placed here, which can
            // hold children, are processed too.
            foreach (CommandTreeviewItem item in items)
            {
                if (item.CanHaveChildNode)
                {
                    recurrenceAddPartyNode(item.Items);
                }
            }

        }

        /// <summary>
        /// 全体の再生成
        /// </summary>
        private void recurrenceRefresh(ItemCollection items)
        {
            // Every blank node is removed and a single new one is appended. As a result, every
            // list ends with exactly one blank node, including an empty container or branch, and
            // double-clicking it adds a command at that spot.
            var spaceItems = items.Cast<CommandTreeviewItem>().Where(p => p.IsSpaceNode).ToList();
            foreach (var item in spaceItems)
            {
                items.Remove(item);
            }

            addSpaceNode(items);

            foreach (CommandTreeviewItem item in items)
            {
                // Re-enables drops on every node, undoing what a drag start disabled.
                item.AllowDrop = true;
                if (item.CanHaveChildNode)
                {
                    recurrenceRefresh(item.Items);
                }
            }
        }

        /// <summary>
        /// Placeholder node with no CommandData. It cannot be dragged or hold children, and
        /// double-clicking it opens the editor for a new command.
        /// </summary>
        private void addSpaceNode(ItemCollection items)
        {
            CommandTreeviewItem item = new CommandTreeviewItem();
            item.IsSpaceNode = true;
            item.Header = "[]                                                            ";
            item.CanHaveChildNode = false;
            item.CanDrag = false;
            item.DoubleClick += new MouseButtonEventHandler(control_DoubleClick);
            item.Pasted += new CommandTreeviewItem.ClipBoardEventHandler(control_Pasted);
            items.Add(item);
        }

        /// <summary>
        /// Only these three exact types own a nested child event; every other type returns false.
        /// </summary>
        private Boolean isContainerNodeCommand(Type type)
        {
            if (type == typeof(IfCommand))
            {
                return true;
            }
            else if (type == typeof(LoopCommand))
            {
                return true;
            }
            else if (type == typeof(CheckCommand))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Acts on SelectedItem, not on the sender. On a blank node it requests a new command
        /// inserted above, so the command lands just before that blank node. On a command node,
        /// Ctrl opens a new command in the current direction, and without Ctrl it opens the command
        /// for editing. Branch nodes are ignored.
        /// </summary>
        private void control_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (SelectedItem != null)
            {
                //追加状態
                if (SelectedItem.IsSpaceNode)
                {                    //新規ダイアログの表示
                    ShowCommandChildWindow(null, true, this);
                }
                else if (!SelectedItem.IsPartyNode)
                {
                    //複製
                    if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                    {
                        CreateNew(IsShifted);
                    }
                    else
                    {
                        //編集状態
                        EditSelectedItem();
                    }
                }
            }
        }

        /// <summary>
        /// 選択中のアイテムの編集
        /// </summary>
        private void EditSelectedItem()
        {
            // Set before the window opens, so the drag the same mouse action starts is cancelled.
            // When editing starts from Enter, the next drag attempt is the one cancelled instead.
            isDoubleClicked = true;
            CommandTreeviewItem item = SelectedItem;
            if (item.CommandData != null)
            {
                // For a command already in the tree, SetCommand finds it by Id and replaces it in
                // place, so the shift state passed here does not move it.
                ShowCommandChildWindow(item.CommandData, isShifted, this);
            }
        }

        /// <summary>
        /// コマンド編集ウインドウを表示する
        /// </summary>
        /// <param name="command"></param>
        /// <param name="isShifted"></param>
        /// <param name="parentWindow"></param>
        private void ShowCommandChildWindow(BaseCommand command, Boolean isShifted, FloatableWindow parentWindow)
        {
            // One CommandChildWindow is created lazily and reused, so its Closing handler is
            // attached only once. A null command marks the request as a new command.
            if (commandWindow == null)
            {
                commandWindow = new CommandChildWindow();
                commandWindow.Closing += new EventHandler<CancelEventArgs>(instance_Closing);
            }

            // Ends any pending edit in the window's editor before the next command is loaded into
            // it.
            commandWindow.editManagerControl1.EndEdit();
            commandWindow.CommandData = command;
            commandWindow.IsShifted = isShifted;
            commandWindow.ParentWindow = parentWindow;
            WindowManager.ShowStaticWindow(commandWindow, WindowPositionHorizontal.Center, WindowPositionVertical.Center);

        }

        /// <summary>
        /// コマンドウインドウを閉じる直前に
        /// </summary>
        void instance_Closing(object sender, CancelEventArgs e)
        {
            // Runs on every close. SetCommand checks DialogResult itself, so a cancelled edit
            // changes nothing.
            commandWindow.editManagerControl1.EndEdit();
            SetCommand(commandWindow);
        }

        #region 子ウインドウ処理
        /// <summary>
        /// コマンド入力子ウインドウ
        /// </summary>
        private CommandChildWindow commandWindow;

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Only sets the result; the tree is written into EventData by SaveData, not here.
            DialogResult = true;
        }

        public void SaveData()
        {
            // The root CommandList is cleared here because recurrenceEventData clears only
            // ChildEvent. Each child event it creates starts empty.
            this.EventData.CommandList.Clear();

            // The id comes from the numeric box through double.ToString, so a value of 7 is stored
            // as "7".
            EventData.Id = numericUpDownId.Value.ToString();
            EventData.Name = textBoxName.Text;

            recurrenceEventData(treeViewEvent.Items, EventData);

            // Clearing the flag also removes the title's asterisk.
            IsEdited = false;

            var minIdLength = 1;
            // A new event (no BaseId) conflicts with any entry that has the same id. With BaseId
            // set, one match is allowed: a count of 1 passes and 2 or more shows the warning. For
            // example, BaseId "3", saved id "5" and one entry already holding "5" gives a count of
            // 1 and no warning.
            if (!string.IsNullOrEmpty(this.BaseId)) { minIdLength = 2; }
            if (ParentEvenList != null)
            {
                //同名がある場合はダイアログを表示
                var same = ParentEvenList.Where(p => p.Id == this.EventData.Id);
                // On a conflict the user is warned and the event gets EventUtility.GetNextId for
                // the list. The query is rerun so that the check below looks for the new id.
                if (same.Count() >= minIdLength)
                {
                    NotifyChildWindow notify = new NotifyChildWindow();
                    notify.MessageContent = "既に同じIDのイベントが存在します。";
                    notify.NotifyType = NotifyChildWindowType.Caution;
                    notify.ButtonType = NotifyChildWindowButton.OK;
                    notify.ShowDialog();
                    EventData.Id = this.BaseId;
                    EventData.Id = EventUtility.GetNextId(this.ParentEvenList);
                    same = ParentEvenList.Where(p => p.Id == this.EventData.Id);
                }
                else
                {
                    // Without a conflict the saved id becomes BaseId, so later saves from this
                    // window treat one match as allowed.
                    BaseId = this.EventData.Id;
                }
                //変更していない場合
                var data = same.FirstOrDefault();
                // EventData is appended only when no entry carries its id yet; otherwise the list
                // is left as it is.
                if (data == null)
                {
                    ParentEvenList.Add(this.EventData);                    
                }
            }
        }

        /// <summary>
        /// 上位階層のリスト
        /// </summary>
        public ObservableCollection<EventData> ParentEvenList { get; set; }

        /// <summary>
        /// Nodes with CommandData add their command to CommandList. Nodes with children become
        /// child events; after refreshNods this means every container and branch node, since each
        /// holds at least its blank node. The child event keeps the node's CallEventId, and its id
        /// is written into the owning command so the next Refresh links the same nodes again.
        /// </summary>
        private void recurrenceEventData(ItemCollection items, EventData parentData)
        {
            // Only ChildEvent is cleared, so callers must pass an empty CommandList. SaveData
            // clears it first, and Preview passes a fresh EventData.
            parentData.ChildEvent.Clear();
            foreach (CommandTreeviewItem item in items)
            {
                if (item.CommandData != null)
                {
                    parentData.CommandList.Add(item.CommandData);
                }

                if (item.HasItems)
                {
                    EventData childEvent = new EventData();
                    // A node with no CallEventId, such as a container whose command has no target
                    // event yet, gets a new Guid as its event id.
                    if (string.IsNullOrEmpty(item.CallEventId))
                    {
                        childEvent.Id = Guid.NewGuid().ToString();
                    }
                    else
                    {
                        childEvent.Id = item.CallEventId;
                    }
                    parentData.ChildEvent.Add(childEvent);

                    //コールイベントの設定
                    if (item.CommandData != null)
                    {
                        // A command node's own child event is its main path: the true branch of
                        // If, the body of Loop, the success path of Check.
                        if (item.CommandData is IfCommand)
                        {
                            var com = item.CommandData as IfCommand;
                            com.TrueEventId = childEvent.Id;
                        }
                        else if (item.CommandData is LoopCommand)
                        {
                            var com = item.CommandData as LoopCommand;
                            com.EventId = childEvent.Id;
                        }
                        else if (item.CommandData is CheckCommand)
                        {
                            var com = item.CommandData as CheckCommand;
                            com.SuccessEventId = childEvent.Id;
                        }
                    }
                    else
                    {
                        //パーティから設定
                        //親を取得
                        var owner = items.Cast<CommandTreeviewItem>()
                                         .Where(p => p.PartyTreeViewItems.Contains(item)).FirstOrDefault();

                        // A node here without CommandData is a branch node. Its owner is found in
                        // the same list through PartyTreeViewItems, which relies on refreshNods
                        // having placed branches beside their owner. The id goes to FalseEventId,
                        // to FailurEventId, or, for a message choice, to the option indexed by
                        // Tag; for example, Tag 1 updates Options[1].
                        var command = owner.CommandData;

                        if (command is IfCommand)
                        {
                            var com = command as IfCommand;
                            com.FalseEventId = childEvent.Id;
                        }
                        if (command is CheckCommand)
                        {
                            var com = command as CheckCommand;
                            com.FailurEventId = childEvent.Id;
                        }
                        if (command is MessageCommand)
                        {
                            var com = command as MessageCommand;
                            com.Options[(int)item.Tag].EventId = childEvent.Id;
                        }


                    }

                    //マスタに紐つけ
                    recurrenceEventData(item.Items, childEvent);
                }
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
        #endregion

        /// <summary>
        /// 新規
        /// </summary>
        /// <param name="isInsert"></param>
        private void CreateNew(Boolean isInsert)
        {
            // With nothing selected or a blank node selected, insertion is forced to above. The
            // command then lands before the selected blank node, or at the top of the root list
            // when nothing is selected. Otherwise isInsert picks above (true) or below.
            var isInnerInsert = isInsert;

            if (SelectedItem == null || SelectedItem.IsSpaceNode)
            {
                isInnerInsert = true;
            }

            ShowCommandChildWindow(null, isInnerInsert, this);
        }

        /// <summary>
        /// Creates one branch node per message option, in option order. Each links to that option's
        /// EventId and is tagged with its zero-based index, which recurrenceEventData uses to write
        /// the id back. A message with three options gives Tag values 0, 1 and 2.
        /// </summary>
        private void createSeletionSwitch(CommandTreeviewItem ownerItem, MessageCommand commandData)
        {
            int index = 0;

            foreach (var option in commandData.Options)
            {

                CommandTreeviewItem control = new CommandTreeviewItem();
                control.Header = "[選択肢]" + option.Text;
                control.CanDrag = false;
                control.CallEventId = option.EventId;
                control.IsPartyNode = true;
                control.CanHaveChildNode = true;
                control.Tag = index;
                index++;
                addSpaceNode(control.Items);
                control.DoubleClick += new MouseButtonEventHandler(control_DoubleClick);
                control.Pasted += new CommandTreeviewItem.ClipBoardEventHandler(control_Pasted);
                ownerItem.PartyTreeViewItems.Add(control);
            }
        }

        /// <summary>
        /// Adds the else branch only when IsFalseEventNodeEnabled is set, linked to FalseEventId.
        /// </summary>
        private void createIfSwitch(CommandTreeviewItem ownerItem, IfCommand commandData)
        {
            if (commandData.IsFalseEventNodeEnabled)
            {
                CommandTreeviewItem control = new CommandTreeviewItem();
                control.Header = "[条件分岐]それ以外の場合";
                control.CanDrag = false;
                control.CallEventId = commandData.FalseEventId;
                control.IsPartyNode = true;
                control.CanHaveChildNode = true;
                addSpaceNode(control.Items);
                control.DoubleClick += new MouseButtonEventHandler(control_DoubleClick);
                control.Pasted += new CommandTreeviewItem.ClipBoardEventHandler(control_Pasted);
                ownerItem.PartyTreeViewItems.Add(control);
            }
        }

        /// <summary>
        /// 貼り付け
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void control_Pasted(object sender, ClipBoardEventArgs e)
        {
            //全てのアイテムに新しいEventを作成する。
            var clip = e.newData as List<CommandTreeviewItem>;
            // Attaches the double-click and paste handlers to every pasted node, and through
            // setEvent to all its children and branch nodes, then marks the event edited.
            foreach (var item in clip)
            {
                setEvent(item);
            }

            IsEdited = true;
        }

        /// <summary>
        /// ツリービューアイテムの再帰処理
        /// </summary>
        /// <param name="treeViewItem"></param>
        private void setEvent(CommandTreeviewItem treeViewItem)
        {
            // Walks children and branch nodes depth-first before attaching the handlers to the
            // node itself.
            foreach (CommandTreeviewItem item in treeViewItem.Items)
            {
                setEvent(item);
            }

            foreach (CommandTreeviewItem item in treeViewItem.PartyTreeViewItems)
            {
                setEvent(item);
            }

            treeViewItem.DoubleClick += new MouseButtonEventHandler(control_DoubleClick);
            treeViewItem.Pasted += new CommandTreeviewItem.ClipBoardEventHandler(control_Pasted);
        }

        private void treeViewItem_Pasted(object sender, ClipBoardEventArgs e)
        {

        }

        /// <summary>
        /// Applies the command window's result only when it was accepted with a command. A node
        /// whose CommandData has the same Id is replaced in place; otherwise the command is
        /// inserted as a new node next to the selection.
        /// </summary>
        public void SetCommand(CommandChildWindow window)
        {
            if (window.DialogResult == true && window.CommandData != null)
            {
                IsEdited = true;

                CommandTreeviewItem item = treeViewEvent.FindContainer(p => p is CommandTreeviewItem &&
                                                                    (p as CommandTreeviewItem).CommandData != null &&
                                                                        (p as CommandTreeviewItem).CommandData.Id == window.CommandData.Id)
                                                                        as CommandTreeviewItem;

                //編集
                CommandTreeviewItem control = createCommandTreeViewItem(window.CommandData);
                // The existing node object is kept, so its nested children and its position stay.
                // Only its CommandData and branch nodes are swapped for those of the freshly built
                // node.
                if (item != null)
                {
                    //親のアイテムを取得
                    ItemCollection items = item.GetParentTreeViewItemCollection();
                    int count = items.Count;
                    for (int i = 0; i < count; i++)
                    {
                        if (items[i] == item)
                        {
                            // Old branch nodes leave the list. The non-blank children of old
                            // branch j move, in order, to the front of new branch j, ahead of its
                            // blank node. For example, editing a message from three options to two
                            // keeps the commands under the first two choices, while those under
                            // the third go with it.
                            for (int j = 0; j < item.PartyTreeViewItems.Count; j++)
                            {
                                items.Remove(item.PartyTreeViewItems[j]);

                                //if分岐から条件分岐に変更した場合は、箇条書きを引き継ぐ
                                if (j < control.PartyTreeViewItems.Count)
                                {
                                    int space = 0;
                                    foreach (var sitem in item.PartyTreeViewItems[j].Items.Cast<CommandTreeviewItem>().ToList())
                                    {
                                        if (!sitem.IsSpaceNode)
                                        {
                                            item.PartyTreeViewItems[j].Items.Remove(sitem);
                                            control.PartyTreeViewItems[j].Items.Insert(space, sitem);
                                            space++;
                                        }
                                    }
                                }
                            }

                            // Taking PartyTreeViewItems from the new node makes later refreshes
                            // and saves use the new branches.
                            item.CommandData = control.CommandData;
                            item.PartyTreeViewItems = control.PartyTreeViewItems;

                            // The new branch nodes go directly after the owner at index i.
                            insertPartyNode(items, i, control);
                            //再描画しないとビューが更新されない
                            treeViewEvent.UpdateLayout();
                            //対象が下部の場合はスクロール位置を変更
                            treeViewEvent.GetScrollHost().ScrollIntoView(item);

                            item.Focus();
                            break;
                        }
                    }
                }
                else
                {
                    //新規
                    var isInsert = window.IsShifted;
                    // For a new command, IsShifted from the command window picks the selection's
                    // own index (above) or the index right after it (below), in the same list as
                    // the selection.
                    if (SelectedItem != null)
                    {
                        ItemCollection items = SelectedItem.GetParentTreeViewItemCollection();
                        int count = items.Count;
                        for (int i = 0; i < count; i++)
                        {
                            if (items[i] == SelectedItem)
                            {
                                if (isInsert)
                                {
                                    items.Insert(i, control);
                                    insertPartyNode(items, i, control);
                                }
                                else
                                {
                                    // Inserting below an owner lands the new node between the
                                    // owner and its branch nodes. The refreshNods that follows
                                    // moves those branches back after their owner and keeps blank
                                    // nodes last.
                                    items.Insert(i + 1, control);
                                    insertPartyNode(items, i + 1, control);
                                }
                                refreshNods();
                                control.IsSelected = true;
                                control.Focus();
                                //再描画しないとビューが更新されない
                                treeViewEvent.UpdateLayout();
                                //対象が下部の場合はスクロール位置を変更
                                treeViewEvent.GetScrollHost().ScrollIntoView(control);
                                break;
                            }
                        }
                    }
                    else
                    {
                        // With nothing selected, the new node goes at the top of the root list, or
                        // is appended at its end.
                        if (isInsert)
                        {
                            treeViewEvent.Items.Insert(0, control);
                            insertPartyNode(treeViewEvent.Items, 0, control);
                        }
                        else
                        {
                            treeViewEvent.Items.Add(control);
                            insertPartyNode(treeViewEvent.Items, treeViewEvent.Items.Count - 1, control);
                        }
                        control.IsSelected = true;
                        control.Focus();
                        //再描画しないとビューが更新されない
                        treeViewEvent.UpdateLayout();
                        //対象が下部の場合はスクロール位置を変更
                        treeViewEvent.GetScrollHost().ScrollIntoView(control);
                    }
                }
            }
        }

        /// <summary>
        /// Reverse insertion at index + 1 leaves the branches in their original order, directly
        /// after the owner at index.
        /// </summary>
        private void insertPartyNode(ItemCollection items, int index, CommandTreeviewItem owner)
        {
            foreach (var item in owner.PartyTreeViewItems.Reverse<CommandTreeviewItem>())
            {
                items.Insert(index + 1, item);
            }
        }

        private void numericUpDownId_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The value is compared as text with the stored Id, so loading Id "5" as 5 does not
            // count as an edit.
            if (EventData != null)
            {
                if (EventData.Id != numericUpDownId.Value.ToString())
                {
                    IsEdited = true;
                }
            }
        }

        private void textBoxName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Only a name that differs from the stored one marks the event edited, so filling the
            // box in Refresh does not.
            if (EventData != null)
            {
                if (EventData.Name != textBoxName.Text)
                {
                    IsEdited = true;
                }
            }
        }

        private void buttonDelete_Click(object sender, RoutedEventArgs e)
        {
            deleteItem();
        }

        private void deleteItem()
        {
            // The event is marked edited before DeleteSelectedItems removes the selected nodes,
            // whatever the selection is.
            IsEdited = true;
            treeViewEvent.DeleteSelectedItems();
        }

        private void buttonPreview_Click(object sender, RoutedEventArgs e)
        {
            Preview();
        }

        private void Preview()
        {
            // Runs the tree as it stands without saving into EventData. It builds a separate
            // EventData, but recurrenceEventData still writes child event ids into the tree's
            // command objects. A clone of that data is run by EventInvoker with the current
            // scenario's id and password.
            var event_data = new EventData();
            recurrenceEventData(treeViewEvent.Items, event_data);

            ServiceReference1.CharacterScenario scenario = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);
            EventInvoker invoker = new EventInvoker(event_data.CloneExtend(),
                                                    UserDataManager.ScenarioData.Id,
                                                    scenario.Scenario.Password);
            invoker.LoadEvent(true);
        }

        /// <summary>
        /// The shift state decides the insertion direction. The setter relabels the split button to
        /// show the current direction and the insert menu item to show the opposite one, matching
        /// menuInsert_Click, which passes !isShifted. menuInsert is relabelled only when it is not
        /// null.
        /// </summary>
        public Boolean IsShifted
        {
            get
            {
                return isShifted;
            }
            set
            {
                isShifted = value;
                if (isShifted)
                {
                    splitButtonNew.Content = "上に新規";
                    if (menuInsert != null) { menuInsert.Header = "新規"; }

                }
                else
                {
                    splitButtonNew.Content = "新規";
                    if (menuInsert != null) { menuInsert.Header = "上に新規"; }
                }
            }
        }


        /// <summary>
        /// ショートカット
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewEvent_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            //エンター（編集）
            //Ctrl＋Enter（DialogResult=true）
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                // Ctrl+Enter accepts the window. Plain Enter creates a new command when nothing or
                // a blank node is selected, and otherwise opens the selected node for editing.
                if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                {
                    this.DialogResult = true;
                    e.Handled = true;
                }
                else if (SelectedItem == null || SelectedItem.IsSpaceNode)
                {
                    CreateNew(isShifted);
                    e.Handled = true;
                }
                else
                {
                    EditSelectedItem();
                    e.Handled = true;
                }
            }
            //Ctrl+I（新規）現在の選択の上に
            else if (e.Key == Key.I)
            {
                if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                {
                    CreateNew(!isShifted);
                    e.Handled = true;
                }
            }
            //Delete
            else if (e.Key == System.Windows.Input.Key.Delete)
            {
                deleteItem();
                e.Handled = true;
            }
            else if (e.Key == System.Windows.Input.Key.Shift)
            {
                // Releasing Shift resets insertion to below; treeViewEvent_KeyDown sets it when
                // Shift is pressed.
                IsShifted = false;
                e.Handled = true;
            }
            //Ctrl+N（新規）現在の選択のしたに
            else if (e.Key == Key.N)
            {
                if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                {
                    // Ctrl+N uses the current direction, the same as the split button.
                    CreateNew(isShifted);
                    e.Handled = true;
                }
            }
            //P プレビュー
            else if (e.Key == System.Windows.Input.Key.P)
            {
                // P starts a preview with or without modifier keys.
                Preview();
                e.Handled = true;
            }
            //ESC
            else if (e.Key == System.Windows.Input.Key.Escape)
            {
                DialogResult = false;
                e.Handled = true;
            }
            else
            {
                // Cut, copy and paste act on the tree's own selection and need Ctrl with X, C or
                // V.
                CommandTreeviewItem item = treeViewEvent.SelectedItem as CommandTreeviewItem;

                if (item != null)
                {
                    //Cut
                    if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                    {
                        if (e.Key == Key.X)
                        {
                            item.Cut();
                            e.Handled = true;
                        }//Copy
                        else if (e.Key == Key.C)
                        {
                            item.Copy();
                            e.Handled = true;
                        }//Paste
                        else if (e.Key == Key.V)
                        {
                            item.Paste();
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        private void treeViewEvent_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Shift press is handled here; every other key is handled on release in
            // treeViewEvent_KeyUp.
            if (e.Key == Key.Shift)
            {
                IsShifted = true;
            }
        }

        private void splitButtonNew_Click(object sender, RoutedEventArgs e)
        {
            CreateNew(isShifted);
        }

        private void menuInsert_Click(object sender, RoutedEventArgs e)
        {
            CreateNew(!isShifted);
        }

        private void FloatableWindow_GotFocus(object sender, RoutedEventArgs e)
        {
            // Reads the live modifier state on focus, so IsShifted and the button labels match
            // whether Shift is held at that moment.
            if ((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift)
            {
                IsShifted = true;
            }
            else
            {
                IsShifted = false;
            }
        }

        /// <summary>
        /// 右クリックメニューの実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewEvent_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The local variable shadows the SelectedItem property and reads the tree's selection
            // directly. The context menu opens at the mouse position for that node.
            CommandTreeviewItem SelectedItem = treeViewEvent.SelectedItem as CommandTreeviewItem;

            if (SelectedItem != null)
            {
                questnotesWebSite.Menu.CommandTreeViewContextMenu.Open(InputUtility.GetMousePoint(), SelectedItem);
            }
        }

        private void buttonInvoke_Click(object sender, RoutedEventArgs e)
        {
            // Opens an InvokeWindow centred on screen, with this window as its parent.
            WindowManager.ShowFloatbleWindow(new InvokeWindow(), WindowPositionHorizontal.Center, WindowPositionVertical.Center, this);
        }
    }

}

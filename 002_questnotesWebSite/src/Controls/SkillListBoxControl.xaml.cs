/*
 * Wraps a skill ListBox inside a drag-and-drop target and re-raises its selection, double-click,
 * drop and drag-completed events with this control as sender. When a drag starts from the current
 * selection, the selected skill's CharacterSkill is put in the shared DragDropManager.CurrentItem.
 * It stays there until the drag completes and subscribers have been told, and is then cleared. A
 * double-click sets a flag that cancels the next drag start, so the double-click does not also
 * begin a drag. Right-clicks are marked handled and hovering shows a help hint.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Windows;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Controls
{
    /// <summary>
    /// スキルListBoxControlコントロール
    /// ドラッグ＆ドロップに対応
    /// </summary>
    public partial class SkillListBoxControl : UserControl
    {
        /// <summary> 依存関係プロパティ : ドラッグの有効性 </summary>
        public static readonly DependencyProperty IsEnableDragProperty = DependencyProperty.Register("IsEnableDrag", typeof(bool), typeof(SkillListBoxControl), null);
        /// <summary>
        /// アイテム リスト オブジェクトを取得します。
        /// </summary>
        public ItemCollection Items
        {
            get
            {
                return listBoxSkills.Items;
            }
        }
        public SkillViewItem SelectedItem
        {
            get
            {
                // The as-cast makes this null when nothing is selected or the selection is not a
                // SkillViewItem.
                return listBoxSkills.SelectedItem as SkillViewItem;
            }
            set
            {
                listBoxSkills.SelectedItem = value;
            }
        }
        /// <summary>
        /// ダブルクリック
        /// </summary>
        public event MouseButtonEventHandler DoubleClick;
        /// <summary>
        /// ダブルクリックが呼ばれました
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnDoubleClick(MouseButtonEventArgs e)
        {
            // Each On* raiser below checks for subscribers first, so raising with no listeners
            // does nothing.
            if (DoubleClick != null)
            {
                DoubleClick(this, e);
            }
        }
        /// <summary>
        /// 選択変更
        /// </summary>
        public event SelectionChangedEventHandler SelectionChanged;
        /// <summary>
        /// 選択が変更されました
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(this, e);
            }
        }
        /// <summary>
        /// リスト ボックスにドロップ
        /// </summary>
        public event Microsoft.Windows.DragEventHandler DropToListbox;
        /// <summary>
        /// ドラッグ＆ドロップが呼ばれました。
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnDropToListbox(Microsoft.Windows.DragEventArgs e)
        {
            if (DropToListbox != null)
            {
                DropToListbox(this, e);
            }
        }
        /// <summary>
        /// アイテムのドラッグが完了しました。
        /// </summary>
        public event EventHandler<ItemDragEventArgs> ItemDragCompleted;
        /// <summary>
        /// ItemDragCompleted が呼ばれました。
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnItemDragCompleted(ItemDragEventArgs e)
        {
            if (ItemDragCompleted != null)
            {
                ItemDragCompleted(this, e);
            }
        }

        /// <summary> ダブルクリックされたかどうか </summary>
        private bool isDoubleCliecked = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SkillListBoxControl()
        {
            InitializeComponent();
            // Inner list and drop-target events are routed to the On* raisers, so outside code
            // subscribes to this control rather than its children.
            listBoxSkills.SelectionChanged += new SelectionChangedEventHandler(listBoxItems_SelectionChanged);
            listBoxDropTarget.Drop += new Microsoft.Windows.DragEventHandler(listBoxDropTarget_Drop);
            listBoxSkills.MouseEnter += new MouseEventHandler(listBoxItems_MouseEnter);
            listBoxSkills.MouseRightButtonDown += new MouseButtonEventHandler(listBoxItems_MouseRightButtonDown);
            listBoxSkills.MouseRightButtonUp += new MouseButtonEventHandler(listBoxItems_MouseRightButtonUp);
            listBoxSkills.DoubleClick += new MouseButtonEventHandler(listBoxSkills_DoubleClick);
            this.listBoxDropTarget.ItemDroppedOnTarget += new EventHandler<ItemDragEventArgs>(listBoxDropTarget_ItemDroppedOnTarget);
            // Drags that start in this list are limited to the Copy effect.
            this.listBoxDropTarget.AllowedSourceEffects = Microsoft.Windows.DragDropEffects.Copy;
            // Single selection ensures that SelectedItem is the one item taken when a drag starts.
            this.listBoxSkills.SelectionMode = SelectionMode.Single;
        }

        /// <summary>
        /// ダブルクリックイベント
        /// </summary>
        private void listBoxSkills_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The flag is set before subscribers run and stays set until the next ItemDragStarting
            // consumes it.
            isDoubleCliecked = true;
            OnDoubleClick(e);
        }

        /// <summary>
        /// ドロップTargetにアイテムがドロップされる
        /// </summary>
        private void listBoxDropTarget_ItemDroppedOnTarget(object sender, ItemDragEventArgs e)
        {
        }

        /// <summary>
        /// ドロップTargetにドロップされる
        /// </summary>
        private void listBoxDropTarget_Drop(object sender, Microsoft.Windows.DragEventArgs e)
        {
            OnDropToListbox(e);
        }

        /// <summary>
        /// リスト選択変更
        /// </summary>
        private void listBoxItems_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OnSelectionChanged(e);
        }

        /// <summary>
        /// アイテムドラッグの開始
        /// </summary>
        private void ListBoxDragDropTarget_ItemDragStarting(object sender, ItemDragEventArgs e)
        {
            // The flag is reset as it is consumed, so only the first drag attempt after a
            // double-click is cancelled.
            if (isDoubleCliecked)
            {
                isDoubleCliecked = false;
                e.Cancel = true;
                e.Handled = true;
            }
            else if (listBoxSkills.SelectedItem != null)
            {
                // Other code reads DragDropManager.CurrentItem while the drag is under way.
                DragDropManager.CurrentItem = (listBoxSkills.SelectedItem as SkillViewItem).SkillViewControl.CharacterSkill;
            }
        }

        /// <summary>
        /// ドラッグ＆ドロップ完了時
        /// </summary>
        private void ListBoxDragDropTarget_ItemDragCompleted(object sender, ItemDragEventArgs e)
        {
            // Subscribers are raised before CurrentItem is cleared, so they can still read the
            // dragged skill.
            OnItemDragCompleted(e);
            DragDropManager.CurrentItem = null;
        }

        #region 右クリックイベント
        private void listBoxItems_MouseEnter(object sender, MouseEventArgs e)
        {
            // Shown in the main view whenever the pointer enters the list, pointing users to the
            // right-click detail view.
            MainViewControl.SetHelpText("右クリックでスキルの詳細を表示できます。");
        }

        private void listBoxItems_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        private void listBoxItems_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // In Silverlight, handling the right-button-down suppresses the default plug-in
            // context menu and lets the matching MouseRightButtonUp be raised.
            e.Handled = true;
        }
        #endregion
    }
}

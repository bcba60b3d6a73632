/*
 * Collects a character's actions or reactions for a combat round and sends them as one
 * RoundActionMessage. In Reaction mode, the list shows the actions that demand a reaction, and
 * SetReactionData ties each reaction to the selected action; otherwise chosen actions are added to
 * the list. Decide runs on OK, or when a 60-second countdown expires on boards not isolated by
 * party. It serializes the choices, sends them, passes them to ActionManager and hides this window
 * behind WaitWindow. Cancelling the wait re-enables the controls and shows this window again,
 * while Clear and DemandReaction reset the choices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using QuestNotesCommon.Message;
using QuestNotesCommon.Utility;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Window
{
    /// <summary>
    /// 戦闘ラウンドでアクションとリアクションを選び、決定して送るウィンドウです。
    /// </summary>
    public partial class TacticsChildWindow : FloatableWindow
    {
        /// <summary>
        /// 公開ボードで選択に使える秒数です。
        /// </summary>
        private const int TimeLimit = 60;

        /// <summary>
        /// Ticks once a second on the UI thread, so timer_Tick can update controls directly.
        /// </summary>
        private readonly DispatcherTimer timer = new DispatcherTimer();
        /// <summary>
        /// Seconds left, counted down from TimeLimit in timer_Tick.
        /// </summary>
        private int remainingTime;
        /// <summary>
        /// Set by Decide and cleared by StartTimerIfPublic; ShowRestoreTimer reads it so the
        /// countdown is not restarted after the choice was sent.
        /// </summary>
        private bool isDecided;
        private int round;
        private TacticsWindowMode mode;
        /// <summary>
        /// These lists, not listBoxAction, are what Decide sends.
        /// </summary>
        private readonly List<ActionData> selectedActions = new List<ActionData>();
        private readonly List<ReactionData> selectedReactions = new List<ReactionData>();

        public TacticsChildWindow()
        {
            InitializeComponent();
            this.Name = "TacticsChildWindow";
            this.ActionDatas = new List<ActionData>();
            this.WaitWindow = new WatingWindow();
            // The same WatingWindow is reused every round, and its Cancel always leads back to
            // this window.
            this.WaitWindow.Cancel += new EventHandler(WaitWindow_Cancel);
            this.timer.Interval = TimeSpan.FromSeconds(1);
            this.timer.Tick += new EventHandler(timer_Tick);
        }

        /// <summary>
        /// 現在のラウンドです。0 は戦闘中でないことを表します。
        /// </summary>
        public int Round
        {
            get { return round; }
            set
            {
                round = value;
                this.textBlockRound.Text = string.Format("Round {0}", value);
            }
        }

        /// <summary>
        /// 現在のフェイズです。
        /// </summary>
        public TacticsWindowMode Mode
        {
            get { return mode; }
            set
            {
                mode = value;
                // None shows nothing; any other phase shows its enum name.
                this.textBlockMode.Text = value == TacticsWindowMode.None ? string.Empty : value.ToString();
            }
        }

        /// <summary>
        /// ラウンド内のステップです。
        /// </summary>
        public int? Step { get; set; }

        /// <summary>
        /// 奇襲ラウンドかどうかです。
        /// </summary>
        public bool IsSurprise { get; set; }

        /// <summary>
        /// リアクションを求められているアクションです。
        /// </summary>
        public List<ActionData> ActionDatas { get; private set; }

        /// <summary>
        /// 決定後、他のキャラクターを待つ間に表示するウィンドウです。
        /// </summary>
        public WatingWindow WaitWindow { get; private set; }

        /// <summary>
        /// リアクションの対象として選ばれているアクションです。
        /// </summary>
        public ActionData SelectedReactionTacticsActionItem
        {
            // Null outside Reaction mode, or when no row or a non-ActionData row is selected.
            get { return this.Mode == TacticsWindowMode.Reaction ? this.listBoxAction.SelectedItem as ActionData : null; }
        }

        /// <summary>
        /// 新しいラウンドのために選択を消します。
        /// </summary>
        public void Clear()
        {
            StopTimer();
            this.selectedActions.Clear();
            this.selectedReactions.Clear();
            // A new list is assigned rather than clearing the old one, so a list obtained earlier
            // through ActionDatas is not emptied.
            this.ActionDatas = new List<ActionData>();
            this.listBoxAction.Items.Clear();
            ChangeEnableAction(true);
        }

        public void ChangeEnableAction(bool isEnable)
        {
            this.buttonOK.IsEnabled = isEnable;
            this.buttonClear.IsEnabled = isEnable;
            this.listBoxAction.IsEnabled = isEnable;
        }

        /// <summary>
        /// 選んだアクションを加えます。
        /// </summary>
        public void SetActionData(ActionData actionData)
        {
            this.selectedActions.Add(actionData);
            this.listBoxAction.Items.Add(actionData);
        }

        /// <summary>
        /// 選択中のアクションに対するリアクションを設定します。
        /// </summary>
        public void SetReactionData(ReactionData reactionData)
        {
            var action = this.SelectedReactionTacticsActionItem;
            if (action != null)
            {
                // With no action selected, the reaction keeps whatever ActionId it already had.
                reactionData.ActionId = action.Id;
            }
            // At most one reaction per action: choosing twice for the same ActionId keeps only the
            // second.
            this.selectedReactions.RemoveAll(p => p.ActionId == reactionData.ActionId);
            this.selectedReactions.Add(reactionData);
        }

        /// <summary>
        /// リアクションを求められたアクションを表示します。
        /// </summary>
        public void DemandReaction(IEnumerable<ActionData> actionDatas, bool isSurprise)
        {
            this.IsSurprise = isSurprise;
            this.selectedReactions.Clear();
            // ToList copies the sequence once, so the listbox and later reads see the same items.
            this.ActionDatas = actionDatas.ToList();
            this.listBoxAction.Items.Clear();
            foreach (var item in this.ActionDatas)
            {
                this.listBoxAction.Items.Add(item);
            }
            ChangeEnableAction(true);
            // Each demand restarts the countdown on public boards.
            StartTimerIfPublic();
        }

        /// <summary>
        /// 前回保存したアクション（シリアライズされたリスト）を選択に戻します。
        /// </summary>
        public void SetBeforeAction(string before)
        {
            // Each restored action goes through SetActionData, so it is both selected and listed;
            // earlier selections are kept, not replaced.
            foreach (var item in SerializeUtility.DeserializeList<ActionData>(before))
            {
                SetActionData(item);
            }
        }

        /// <summary>
        /// 公開ボードでは選択の制限時間を開始します。
        /// </summary>
        public void StartTimerIfPublic()
        {
            // Any call marks the round as undecided, even when no timer ends up running.
            this.isDecided = false;
            StopTimer();
            // The countdown runs only when board data exists and is not isolated by party;
            // otherwise the timer stays stopped and its text empty.
            if (UserDataManager.BoardData != null && !UserDataManager.BoardData.IsIsolatedByParty)
            {
                this.remainingTime = TimeLimit;
                this.textBlockTimer.Text = this.remainingTime.ToString();
                this.timer.Start();
            }
        }

        public void StopTimer()
        {
            this.timer.Stop();
            this.textBlockTimer.Text = string.Empty;
        }

        /// <summary>
        /// 復元や決定済みのときに、待機ウィンドウと残り時間を表示します。
        /// </summary>
        public void ShowRestoreTimer()
        {
            // The wait window is always shown, and the countdown restarts from the full TimeLimit
            // only if nothing was decided yet.
            WindowManager.ShowStaticWindow(this.WaitWindow, WindowPositionHorizontal.Center, WindowPositionVertical.None);
            if (!this.isDecided)
            {
                StartTimerIfPublic();
            }
        }

        /// <summary>
        /// ウィンドウを閉じて他のキャラクターを待ちます。
        /// </summary>
        public void CloseAndWait()
        {
            StopTimer();
            ChangeEnableAction(false);
            // Hidden rather than closed, so WaitWindow_Cancel can show the same window again with
            // its selections.
            this.Visibility = Visibility.Collapsed;
            WindowManager.ShowStaticWindow(this.WaitWindow, WindowPositionHorizontal.Center, WindowPositionVertical.None);
        }

        /// <summary>
        /// 選択を決定して送ります。
        /// </summary>
        private void Decide()
        {
            this.isDecided = true;
            var characterId = UserDataManager.UsingCharacter.Id;
            var message = new RoundActionMessage();
            message.TargetCharacterId = characterId;
            // Mode chooses the list to send; any mode other than Reaction sends actions.
            if (this.Mode == TacticsWindowMode.Reaction)
            {
                // Copies are sent so that later edits to the selection lists do not change the
                // message or what ActionManager received.
                var reactions = this.selectedReactions.ToList();
                message.Type = RoundActionType.Reaction;
                message.SerializedData = SerializeUtility.SerializeList(reactions);
                UserDataManager.QuestNotesClient.SendMessage(message, true);
                ActionManager.AddReactionAsync(characterId, reactions, false);
            }
            else
            {
                var actions = this.selectedActions.ToList();
                message.Type = RoundActionType.Action;
                message.SerializedData = SerializeUtility.SerializeList(actions);
                // Only actions are kept on the character, in the same serialized list form that
                // SetBeforeAction reads back.
                UserDataManager.UsingCharacter.CurrentAction = message.SerializedData;
                UserDataManager.QuestNotesClient.SendMessage(message, true);
                ActionManager.AddRoundActionAsync(characterId, actions, false);
            }
            // Every decision ends with the timer stopped, the controls disabled and WaitWindow
            // shown.
            CloseAndWait();
        }

        void timer_Tick(object sender, EventArgs e)
        {
            // Starting from 60, the 60th tick reaches 0 and decides with whatever is selected,
            // even nothing.
            this.remainingTime--;
            this.textBlockTimer.Text = this.remainingTime.ToString();
            if (this.remainingTime <= 0)
            {
                StopTimer();
                Decide();
            }
        }

        /// <summary>
        /// 待機をキャンセルしたときは選択をやりなおします。
        /// </summary>
        void WaitWindow_Cancel(object sender, EventArgs e)
        {
            // isDecided stays true and the timer is not restarted, so a later ShowRestoreTimer
            // will not start a new countdown.
            ChangeEnableAction(true);
            WindowManager.ShowStaticWindow(this, WindowPositionHorizontal.Right, WindowPositionVertical.Center);
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            StopTimer();
            Decide();
        }

        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            // In Reaction mode, the listed actions stay because they are the demand, and only the
            // chosen reactions are dropped; otherwise both the actions and their rows are removed.
            if (this.Mode == TacticsWindowMode.Reaction)
            {
                this.selectedReactions.Clear();
            }
            else
            {
                this.selectedActions.Clear();
                this.listBoxAction.Items.Clear();
            }
        }
    }
}

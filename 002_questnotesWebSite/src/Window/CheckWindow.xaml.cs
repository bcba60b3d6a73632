/*
 * Runs a status or skill check for the scenario CheckCommand assigned before the window loads, and
 * shows its result. On load, the window fills its labels from the command and enables the buttons
 * only for users who take part. The OK button rolls through GetCheckData, which adds a Will-based
 * roll. It then resolves a fixed-target check or an opposed check locally, waits for the other
 * side, or reports the roll to the service. ShowResult and ShowResultParty charge spent Will,
 * write the scenario result variable and open a notify window whose boolean Tag holds success.
 * Closing that window fires the success or failure event. WillCountTarget, WaitingWindow and
 * CheckCommand.CheckResultList carry state between these steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using QuestNotesCommon.Action;
using QuestNotesCommon.Enums;
using questnotesWebSite.Command;
using questnotesWebSite.Controls;
using questnotesWebSite.Data;
using questnotesWebSite.Enums;
using questnotesWebSite.Extend;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Window
{
    public partial class CheckWindow : System.Windows.Controls.FloatableWindow, IServiceAsync<questnotesWebSite.ServiceReference1.Skill>
    {
        /// <summary>
        /// Willの数を取得します。
        /// </summary>
        public int WillCount
        {
            get
            {
                // Counts the Wills currently held by the will manager control, so the value is
                // read when a roll is made rather than fixed when the window opens.
                return willManagerControl1.Wills.Count;
            }
        }

        /// <summary>
        /// 判定するコマンドを取得または設定します。
        /// </summary>
        public CheckCommand CheckCommand { get; set; }

        /// <summary>
        /// 相手のWill使用回数を取得または設定します。
        /// </summary>
        public int? WillCountTarget { get; set; }

        /// <summary>
        /// 判定データを取得します。
        /// self が true の場合は自分自身を判定者とします。
        /// </summary>
        /// <param name="isSelf"></param>
        /// <returns></returns>
        public CheckData GetCheckData(bool isSelf)
        {
            // The roller is the command's Character when isSelf is true and its TargetCharacter
            // otherwise, so callers pass false only when TargetCharacter is set.
            Character character;

            if (isSelf)
            {
                character = this.CheckCommand.Character;
            }
            else
            {
                character = this.CheckCommand.TargetCharacter;
            }

            CheckData result;

            // The base roll and hit result come from the command for that character id; only the
            // Will part below is added by this window.
            result = this.CheckCommand.GetCheckData(character.Id);

            if (isSelf)
            {
                // The acting side adds a roll driven by the Will count selected in this window.
                result.Value += DiceUtility.Roll(6, this.WillCount);
            }
            else
            {
                // A target whose Will count was never reported is treated as 0. The 0 is written
                // back to the property, so any later null test of WillCountTarget sees a value.
                if (!this.WillCountTarget.HasValue)
                {
                    this.WillCountTarget = 0;
                }

                result.Value += DiceUtility.Roll(6, this.WillCountTarget.Value);
            }

            return result;
        }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public CheckWindow()
        {
            InitializeComponent();

            // Setup that depends on CheckCommand waits for Loaded, because the command is assigned
            // after construction.
            this.Loaded += CheckWindow_Loaded;
            this.Group = WindowManager.Unimportant;

            // Null means the other side's Will count is not known yet; OKButton_Click uses this to
            // decide whether to wait.
            this.WillCountTarget = null;
            Canvas.SetTop(this, 200);
            // The target value panel shows the check formula as help text on hover.
            this.stackPanelValue.MouseEnter += stackPanelValue_MouseEnter;
        }

        /// <summary>
        /// ウィンドウを閉じます。閉じられなかったときはディスパッチャーでもう一度閉じます。
        /// </summary>
        public void CloseWithRetry()
        {
            // If the first Close leaves the window still attached to a parent, a second Close is
            // queued on the dispatcher to run after the current UI work.
            this.Close();
            if (this.Parent != null)
            {
                this.Dispatcher.BeginInvoke(() => this.Close());
            }
        }

        /// <summary>
        /// ステータスにマウスポインタが来たときヘルプを表示させます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void stackPanelValue_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The panel that raises this is only made visible for checks without a target
            // character.
            MainViewControl.SetHelpText("ステータス/3＋（3＋スキルレベル＋Will）dが判定値以上になれば成功です。");
        }

        /// <summary>
        /// 画面がロードされたときに呼び出される。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckWindow_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // With no command assigned, the window stays blank and every button keeps its XAML
            // state.
            if (this.CheckCommand != null)
            {
                // Plays the critical sound effect once as the check opens.
                UserDataManager.SoundManager.Play("/questnotesWebSite;component/Sound/critical.mp3", false, ActionUtility.GetSoundId(), 1, true);

                this.textBlockMessage.Text = this.CheckCommand.Message.ReplaceAllSpecialText(this.CheckCommand.Invoker);
                this.textBlockType.Text = this.CheckCommand.RefferedStatus.GetStatusType();

                // Cancelling is offered only when the command allows it and the check is not a
                // party check.
                if (this.CheckCommand.IsCancelAllowed && !this.CheckCommand.IsPartyCheck)
                {
                    this.CancelButton.Visibility = Visibility.Visible;
                }
                else
                {
                    this.CancelButton.Visibility = Visibility.Collapsed;
                }

                this.listItemCommunityCharacterControl1.Character = this.CheckCommand.Character;
                this.listItemCommunityCharacterControl1.Status = this.CheckCommand.RefferedStatus;

                // A check that refers to no status hides both the status type label and its
                // header.
                if (this.CheckCommand.RefferedStatus == Statuses.None)
                {
                    this.textBlockType.Visibility = Visibility.Collapsed;
                    this.textBlockTypeHeader.Visibility = Visibility.Collapsed;
                }

                this.listItemCommunityCharacterControl1.SkillId = this.CheckCommand.ReplacedSkillId;

                // With no skill id, the skill labels are hidden; otherwise the name is requested
                // asynchronously and written by SetServiceData, because this window is passed as
                // the callback.
                if (string.IsNullOrEmpty(this.CheckCommand.ReplacedSkillId))
                {
                    this.textBlockSkill.Visibility = Visibility.Collapsed;
                    this.textBlockSkillHeader.Visibility = Visibility.Collapsed;
                }
                else
                {
                    UserDataManager.QuestNotesClient.GetSkillAsync(this.CheckCommand.ReplacedSkillId, this);
                }

                // An opposed check shows the target in the second character control. A fixed check
                // shows the target value instead, and ShowResultParty later parses that same text
                // as its threshold.
                if (this.CheckCommand.TargetCharacter != null)
                {
                    this.listItemCommunityCharacterControl2.Visibility = Visibility.Visible;
                    this.listItemCommunityCharacterControl2.Status = this.CheckCommand.RefferedStatus;
                    this.listItemCommunityCharacterControl2.Character = this.CheckCommand.TargetCharacter;
                    this.listItemCommunityCharacterControl2.SkillId = this.CheckCommand.ReplacedSkillId;
                }
                else
                {
                    this.stackPanelValue.Visibility = Visibility.Visible;
                    this.textBlockValue.Text = this.CheckCommand.ReplacedTargetValue.ToString();
                }

                // A party check starts with an empty result list, which ShowResultParty later
                // reads to judge every member.
                if (this.CheckCommand.IsPartyCheck)
                {
                    this.Title = "[Party]" + this.Title;
                    this.OKButton.IsEnabled = true;
                    // Replacing the list here drops any results left in it from an earlier use of
                    // the command.
                    this.CheckCommand.CheckResultList = new List<CheckResult>();
                }
                else if (this.CheckCommand.Character != null && this.CheckCommand.Invoker.IsOwnOrPartyMember(this.CheckCommand.Character.Id)
                    || this.CheckCommand.TargetCharacter != null && this.CheckCommand.Invoker.IsOwnOrPartyMember(this.CheckCommand.TargetCharacter.Id)
                    )
                {
                    // OK is enabled when the invoker owns, or shares a party with, either the
                    // actor or the target.
                    this.OKButton.IsEnabled = true;
                }
                else
                {
                    // Users not involved in the check get a read-only window with both buttons
                    // disabled.
                    this.OKButton.IsEnabled = false;
                    this.CancelButton.IsEnabled = false;
                }

                TutorialUtility.ShowTutorial("Check");
            }
        }

        /// <summary>
        /// check information communicated between Invoker and TargetCharacter to show results
        /// </summary>
        public void CheckResultBattle()
        {
            // Both sides are rolled locally; the target's Will comes from WillCountTarget, which
            // GetCheckData sets to 0 when it is null.
            var checkData = GetCheckData(true);
            var checkDataTarget = GetCheckData(false);
            ShowBattleResult(checkData, checkDataTarget);
        }

        /// <summary>
        /// 通信待ちの間表示するウィンドウを取得または設定します。
        /// </summary>
        public WatingWindow WaitingWindow { get; set; }

        /// <summary>
        /// OKボタンが押されたときに呼び出されます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Disabling both buttons first keeps a second click from submitting the check again.
            CancelButton.IsEnabled = false;
            OKButton.IsEnabled = false;

            if (CheckCommand.IsPartyCheck)
            {
                var checkData = GetCheckData(true);
                // The party roll is sent with -1 in the target-value slot and the Party invoker
                // type. The waiting window below stays open until ShowResultParty closes it.
                AsyncUtility.InvokeByWorker(() => UserDataManager.QuestNotesClient.CharacterCheckAsync(UserDataManager.UserToken, CheckCommand.Character.Id, CheckCommand.Id, checkData.HitResult, checkData.Value, -1, EventInvokerType.Party), false);

                WaitingWindow = new WatingWindow();
                WaitingWindow.VisibleCancel = Visibility.Collapsed;
                FloatableWindow parentWindow = this;
                // Passing this window as the parent places the waiting window over it.
                WindowManager.ShowFloatbleWindow(WaitingWindow, WindowPositionHorizontal.Center, WindowPositionVertical.None, parentWindow);

                // Party members that need a proxy are rolled and reported from here as well.
                sendNPCCheck();
            }
            else if (CheckCommand.Character.Id == UserDataManager.UsingCharacter.Id)
            {
                // 自分が主体
                CheckData checkData =  this.GetCheckData(true);

                // Only the actor's roll has been made so far; how the opposed check resolves
                // depends on the target.
                if (CheckCommand.TargetCharacter != null)
                {
                    // ターゲットがいる
                    if (CharacterUtility.IsRequireProxy(CheckCommand.TargetCharacter.Id))
                    {
                        // ターゲットがＰＣではないので代理判定
                        var checkDataTarget = this.GetCheckData(false);
                        // A target that needs a proxy cannot roll for itself, so the actor's
                        // client rolls both sides and decides the outcome at once.
                        ShowBattleResult(checkData, checkDataTarget);
                    }
                    else if (WillCountTarget == null)
                    {
                        // targetのCheckWindowが開くのを待つ
                        WaitingWindow = new WatingWindow();
                        WaitingWindow.VisibleCancel = Visibility.Collapsed;
                        // Only a waiting window is shown here; ShowResult closes it once a result
                        // is shown.
                        WindowManager.ShowFloatbleWindow(WaitingWindow, WindowPositionHorizontal.Center, WindowPositionVertical.None);
                    }
                    else
                    {
                        // The target's Will count is already known, so the opposed check resolves
                        // immediately.
                        CheckResultBattle();
                    }
                }
                else
                {
                    // A Success below the fixed target value becomes a Failure; Critical and
                    // Fumble pass through unchanged. For example, with a target of 10, a Success
                    // of 8 becomes Failure, while 10 or 12 stays Success.
                    if (checkData.HitResult == QuestNotesCommon.Action.HitResult.Success
                        && checkData.Value < this.CheckCommand.ReplacedTargetValue
                        )
                    {
                        checkData.HitResult = QuestNotesCommon.Action.HitResult.Failure;
                    }

                    // No target value is passed, so the message shows only the actor's achieved
                    // value.
                    this.ShowResult(checkData.HitResult, checkData.Value);
                }
            }
            else if (CheckCommand.TargetCharacter != null && CheckCommand.TargetCharacter.Id == UserDataManager.UsingCharacter.Id)
            {
                // ターゲットが主体
                WaitingWindow = new WatingWindow();
                WaitingWindow.VisibleCancel = Visibility.Collapsed;
                // The target's user waits while the actor's client resolves the check.
                WindowManager.ShowFloatbleWindow(WaitingWindow, WindowPositionHorizontal.Center, WindowPositionVertical.None);

                // The target side reports no hit result and a value of -1, sending only its own
                // Will count together with the actor's id.
                AsyncUtility.InvokeByWorker(() => UserDataManager.QuestNotesClient.CharacterCheckAsync(UserDataManager.UserToken, this.CheckCommand.Character.Id, this.CheckCommand.Id, QuestNotesCommon.Action.HitResult.None, -1, this.WillCount, EventInvokerType.Personal), false);
            }
        }

        /// <summary>
        /// Outcomes are tested in a fixed order. A target Critical beats everything, even an actor
        /// Critical, and becomes ProxyCritical. Then an actor Fumble loses, a target Fumble becomes
        /// ProxyFumble, and an actor Critical wins. Only after that are the values compared.
        /// </summary>
        private void ShowBattleResult(CheckData checkData, CheckData checkDataTarget)
        {
            if (checkDataTarget.HitResult == QuestNotesCommon.Action.HitResult.Critical)
            {
                this.ShowResult(QuestNotesCommon.Action.HitResult.ProxyCritical, checkData.Value, checkDataTarget.Value);
            }
            else if (checkData.HitResult == QuestNotesCommon.Action.HitResult.Fumble)
            {
                this.ShowResult(QuestNotesCommon.Action.HitResult.Fumble, checkData.Value, checkDataTarget.Value);
            }
            else if (checkDataTarget.HitResult == QuestNotesCommon.Action.HitResult.Fumble)
            {
                this.ShowResult(QuestNotesCommon.Action.HitResult.ProxyFumble, checkData.Value, checkDataTarget.Value);
            }
            else if (checkData.HitResult == QuestNotesCommon.Action.HitResult.Critical)
            {
                this.ShowResult(QuestNotesCommon.Action.HitResult.Critical, checkData.Value, checkDataTarget.Value);
            }
            else if (checkData.Value > checkDataTarget.Value)
            {
                // The comparison is strict, so a tie such as 9 against 9 falls through to Failure.
                this.ShowResult(QuestNotesCommon.Action.HitResult.Success, checkData.Value, checkDataTarget.Value);
            }
            else
            {
                this.ShowResult(QuestNotesCommon.Action.HitResult.Failure, checkData.Value, checkDataTarget.Value);
            }

        }
        /// <summary>
        /// 対象でもなく発動者でもない人に対して、判定を行うよう通知します。
        /// </summary>
        private void sendNPCCheck()
        {
            // Only runs when the invoker needs notification for this command; otherwise no proxy
            // rolls are sent.
            if (this.CheckCommand.Invoker.IsNeedNotify(this.CheckCommand))
            {
                if (UserDataManager.UsingCharacter.Party != null)
                {
                    // Each party member that needs a proxy is rolled with the command's base check
                    // only, with no Will added, and reported with the Party invoker type.
                    foreach (Character item in UserDataManager.UsingCharacter.Party.Character.Where(p => CharacterUtility.IsRequireProxy(p.Id)))
                    {
                        CheckData checkData = this.CheckCommand.GetCheckData(item.Id);
                        AsyncUtility.InvokeByWorker(() => UserDataManager.QuestNotesClient.CharacterCheckAsync(UserDataManager.UserToken, item.Id, this.CheckCommand.Id, checkData.HitResult, checkData.Value, -1, EventInvokerType.Party), false);
                    }
                }
            }
        }

        public void ShowResultParty()
        {
            // Any Will used on this client is charged before the result is shown.
            BroadcastWillUse();

            if (this.WaitingWindow != null)
            {
                this.WaitingWindow.Close();
            }

            NotifyChildWindow window = new NotifyChildWindow();
            window.HasCloseButton = true;
            window.Group = WindowManager.Unimportant;
            // Closing the result window fires the success or failure event through window_Closed,
            // using the boolean stored in Tag.
            window.Closed += window_Closed;

            // A result succeeds if it is Critical, or if it is not Fumble and reaches the
            // threshold in textBlockValue. With a threshold of 10, a plain 10 succeeds, but a
            // Fumble of 15 fails. The query is lazy and re-parses the text each time it is
            // enumerated.
            var checkResultList = this.CheckCommand.CheckResultList.Where(p => p.HitResult == QuestNotesCommon.Action.HitResult.Critical || p.HitResult != QuestNotesCommon.Action.HitResult.Fumble && p.Value >= int.Parse(this.textBlockValue.Text));

            // When every member must succeed, a solo character needs exactly one success, and a
            // party needs as many successes as it has members.
            if (this.CheckCommand.RequiresAllMembersToSucceed)
            {
                if (UserDataManager.UsingCharacter.Party == null)
                {
                    if (checkResultList.Count() == 1)
                    {
                        window.NotifyType = NotifyChildWindowType.Info;
                        window.Tag = true;
                    }
                    else
                    {
                        window.NotifyType = NotifyChildWindowType.Error;
                        window.Tag = false;
                    }
                }
                else
                {
                    if (checkResultList.Count() == UserDataManager.UsingCharacter.Party.Character.Count)
                    {
                        window.NotifyType = NotifyChildWindowType.Info;
                        window.Tag = true;
                    }
                    else
                    {
                        window.NotifyType = NotifyChildWindowType.Error;
                        window.Tag = false;
                    }
                }
            }
            else
            {
                // Otherwise a single success anywhere makes the whole party check succeed.
                if (checkResultList.FirstOrDefault() != null)
                {
                    window.NotifyType = NotifyChildWindowType.Info;
                    window.Tag = true;
                }
                else
                {
                    window.NotifyType = NotifyChildWindowType.Error;
                    window.Tag = false;
                }
            }

            // 結果変数に値を代入
            if (!string.IsNullOrEmpty(this.CheckCommand.ResultVariableId))
            {
                var cs = UserDataManager.GetCharacterScenario(this.CheckCommand.Invoker.ScenarioId);
                var variableId = this.CheckCommand.ResultVariableId.ReplaceAllSpecialText(this.CheckCommand.Invoker);
                // The failed set is the exact complement of the success filter: a Fumble, or any
                // non-Critical result below the threshold.
                if (this.CheckCommand.SavesFailedCharactersId)
                {
                    var characters = this.CheckCommand.CheckResultList.Where(p => p.HitResult == QuestNotesCommon.Action.HitResult.Fumble || p.HitResult != QuestNotesCommon.Action.HitResult.Critical && p.Value < int.Parse(this.textBlockValue.Text));
                    List<string> list = characters.Select(p => p.CharacterId).ToList();
                    VariableUtility.SetVariableCollectionData(variableId, list.ToObservableCollection<string>());
                }
                else
                {
                    // Otherwise the variable receives the ids of the characters that succeeded.
                    List<string> list = checkResultList.Select(p => p.CharacterId).ToList();
                    VariableUtility.SetVariableCollectionData(variableId, list.ToObservableCollection<string>());
                }
            }

            StackPanel contentPanel = new StackPanel();

            // One row is built for every stored result, whether or not it succeeded, each pairing
            // a mini character view with an icon and a result text.
            foreach (var item in this.CheckCommand.CheckResultList)
            {
                Grid g = new Grid();

                var listItem = new ListItemCommunityCharacterControl();
                listItem.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                listItem.Character = ServiceDataManager.GetCharacter(item.CharacterId);
                listItem.ViewType = ViewType.Mini;
                g.Children.Add(listItem);

                System.Windows.Controls.TextBlock text = new System.Windows.Controls.TextBlock();

                System.Windows.Controls.StackPanel stackPanel = new System.Windows.Controls.StackPanel();
                stackPanel.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                stackPanel.Orientation = System.Windows.Controls.Orientation.Horizontal;
                g.Children.Add(stackPanel);

                if (item.HitResult == QuestNotesCommon.Action.HitResult.Critical || item.HitResult != QuestNotesCommon.Action.HitResult.Fumble && item.Value >= int.Parse(this.textBlockValue.Text))
                {
                    System.Windows.Controls.Image image = new System.Windows.Controls.Image();
                    image.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/questnotesWebSite;component/Image/accepted_48.png", UriKind.Relative));
                    image.Height = 16;
                    image.Width = 16;
                    stackPanel.Children.Add(image);
                    string value = item.Value.ToString();
                    if (item.HitResult == QuestNotesCommon.Action.HitResult.Critical)
                    {
                        // A Critical shows a word instead of its number, because it succeeds
                        // whatever its value.
                        value = "クリティカル";
                    }
                    text.Text = string.Format("成功！({0})", value);
                    stackPanel.Children.Add(text);
                }
                else
                {
                    System.Windows.Controls.Image image = new System.Windows.Controls.Image();
                    image.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/questnotesWebSite;component/Image/cancel_48.png", UriKind.Relative));
                    image.Height = 16;
                    image.Width = 16;
                    string value = item.Value.ToString();
                    if (item.HitResult == QuestNotesCommon.Action.HitResult.Fumble)
                    {
                        // A Fumble likewise shows a word, because it fails whatever its value.
                        value = "ファンブル";
                    }
                    stackPanel.Children.Add(image);
                    text.Text = string.Format("失敗・・・({0})", value);
                    stackPanel.Children.Add(text);
                }

                contentPanel.Children.Add(g);

                // Each row is also echoed to the chat window as "name:result text".
                MainPage.GetMainViewControl().ChatChildWindow.AddContent(string.Empty, string.Format("{0}:{1}", listItem.Character.Name, text.Text));
            }

            window.gridContent.Children.Clear();
            window.gridContent.Children.Add(contentPanel);

            // Fixed height for the notify window, whatever the number of rows.
            window.Height = 200;
            WindowManager.ShowFloatbleWindow(window, WindowPositionHorizontal.Center, WindowPositionVertical.Center);
        }

        /// <summary>
        /// Charges the Will count selected in this window as a DamageWill effect on the current
        /// character. Both ShowResult and ShowResultParty call it, including the Cancel path, so
        /// Will selected at that moment is charged there too.
        /// </summary>
        private void BroadcastWillUse()
        {
            // Will使用
            if (WillCount != 0)
            {
                // The effect's own text is hidden; its value is the number of Wills used.
                EffectData effectData = new EffectData();
                effectData.ActualType = questnotesWebSite.ServiceReference1.EffectType.DamageWill;
                effectData.ClientEffectType = ClientEffectType.DamageWill;
                effectData.IsVisibleEffectText = false;
                effectData.TargetCharacterId = UserDataManager.UsingCharacter.Id;
                effectData.ValueInt = WillCount;

                List<EffectData> list = new List<EffectData>();
                list.Add(effectData);

                ActionData actionData = ActionUtility.CreateActionDataFromEffect(UserDataManager.UsingCharacter.Id, -1, -1, list);

                // A null result means nothing is shown or broadcast.
                var result = actionData.CreateResultData();
                if (result != null)
                {
                    // The effect is shown on this client and also broadcast through the service,
                    // so other clients see the Will spent.
                    ResultUtility.StartShowResultAsync(result, false);

                    AsyncUtility.InvokeByWorker(() => UserDataManager.QuestNotesClient.BroadcastEffectAsync(UserDataManager.UserToken, result, false));
                }

            }

        }

        /// <summary>
        /// hitResultを表示
        /// (hitResult, 自身のRoll, 相手のRoll, （相手がPCで代理で送信する場合は）true）
        /// </summary>
        /// <param name="hitResult"></param>
        /// <param name="value"></param>
        /// <param name="valueTarget"></param>
        public void ShowResult(QuestNotesCommon.Action.HitResult hitResult, int value, int valueTarget = -1, bool isCallback = false)
        {
            // Will is charged even when value is -1, so cancelling does not skip it.
            BroadcastWillUse();

            if (this.WaitingWindow != null)
            {
                this.WaitingWindow.Close();
            }

            // When the result arrives as a callback, it is shown without being reported back to
            // the service.
            if (!isCallback)
            {
                // Only the actor's client reports the result. The invoker type is a single value,
                // so at most one of the three calls below runs.
                if (this.CheckCommand.Character.Id == UserDataManager.UsingCharacter.Id)
                {
                    // 判定
                    AsyncUtility.InvokeByWorker(() =>
                    {
                        if (this.CheckCommand.Invoker.InvokerType == questnotesWebSite.ServiceReference1.EventInvokerType.Board)
                        {
                            UserDataManager.QuestNotesClient.CharacterCheckAsync(UserDataManager.UserToken, null, this.CheckCommand.Id, hitResult, value, valueTarget, questnotesWebSite.ServiceReference1.EventInvokerType.Board);
                        }
                        if (this.CheckCommand.Invoker.InvokerType == questnotesWebSite.ServiceReference1.EventInvokerType.Party)
                        {
                            UserDataManager.QuestNotesClient.CharacterCheckAsync(UserDataManager.UserToken, null, this.CheckCommand.Id, hitResult, value, valueTarget, questnotesWebSite.ServiceReference1.EventInvokerType.Party);
                        }
                        // A Personal check is reported only when its target is a player character
                        // who is logged in.
                        if (this.CheckCommand.Invoker.InvokerType == questnotesWebSite.ServiceReference1.EventInvokerType.Personal 
                            && this.CheckCommand.TargetCharacter != null 
                            && this.CheckCommand.TargetCharacter.IsPlayerCharacter 
                            && this.CheckCommand.TargetCharacter.IsLogin
                            )
                        {
                            UserDataManager.QuestNotesClient.CharacterCheckAsync(UserDataManager.UserToken, null, this.CheckCommand.Id, hitResult, value, valueTarget, questnotesWebSite.ServiceReference1.EventInvokerType.Personal);
                        }
                    });
                }
            }

            // A value of -1 marks a cancelled check. It closes with DialogResult true and
            // completes the command's task with true, with no notify window, result variable or
            // follow-up event.
            if (value == -1)
            {
                this.DialogResult = true;
                this.CheckCommand.TaskSource.TrySetResult(true);
            }
            else
            {
                NotifyChildWindow window = new NotifyChildWindow();
                window.Group = WindowManager.Unimportant;
                window.Closed += window_Closed;

                if (hitResult == QuestNotesCommon.Action.HitResult.Critical)
                {
                    // A Critical counts as a success and plays the critical sound.
                    UserDataManager.SoundManager.Play("/questnotesWebSite;component/Sound/critical.mp3", false, ActionUtility.GetSoundId(), 1, true);
                    window.MessageContent = "クリティカル！";
                    window.MessageContent = window.MessageContent + Environment.NewLine + "判定に成功しました";
                    window.Tag = true;
                    window.NotifyType = NotifyChildWindowType.Info;
                }
                else if (hitResult == QuestNotesCommon.Action.HitResult.ProxyCritical)
                {
                    // ProxyCritical means the opponent rolled a Critical, so it counts as a
                    // failure and plays the fumble sound.
                    UserDataManager.SoundManager.Play("/questnotesWebSite;component/Sound/fumble.mp3", false, ActionUtility.GetSoundId(), 1, true);
                    window.MessageContent = "クリティカルされました";
                    window.MessageContent = window.MessageContent + Environment.NewLine + "判定に失敗しました";
                    window.Tag = false;
                    window.NotifyType = NotifyChildWindowType.Error;
                }
                else if (hitResult == QuestNotesCommon.Action.HitResult.Fumble)
                {
                    UserDataManager.SoundManager.Play("/questnotesWebSite;component/Sound/fumble.mp3", false, ActionUtility.GetSoundId(), 1, true);
                    window.MessageContent = "ファンブル！";
                    window.MessageContent = window.MessageContent + Environment.NewLine + "判定に失敗しました";
                    window.Tag = false;
                    window.NotifyType = NotifyChildWindowType.Error;
                }
                else if (hitResult == QuestNotesCommon.Action.HitResult.ProxyFumble)
                {
                    // ProxyFumble means the opponent fumbled, so it counts as a success and plays
                    // the critical sound.
                    UserDataManager.SoundManager.Play("/questnotesWebSite;component/Sound/critical.mp3", false, ActionUtility.GetSoundId(), 1, true);
                    window.MessageContent = "ファンブルされました";
                    window.MessageContent = window.MessageContent + Environment.NewLine + "判定に成功しました";
                    window.Tag = true;
                    window.NotifyType = NotifyChildWindowType.Info;
                }
                else if (hitResult == QuestNotesCommon.Action.HitResult.Failure)
                {
                    window.MessageContent = window.MessageContent + "判定に失敗しました";
                    // An opposed check shows both values, for example "達成値：11 - 8"; a fixed check
                    // shows only the actor's value.
                    if (valueTarget != -1)
                    {
                        window.MessageContent = window.MessageContent + Environment.NewLine + string.Format("達成値：{0} - {1}", value, valueTarget);
                    }
                    else
                    {
                        window.MessageContent = window.MessageContent + Environment.NewLine + string.Format("達成値：{0}", value);
                    }


                    window.Tag = false;
                    window.NotifyType = NotifyChildWindowType.Error;
                }
                else if (hitResult == QuestNotesCommon.Action.HitResult.Success)
                {
                    window.MessageContent = window.MessageContent + "判定に成功しました";
                    if (valueTarget != -1)
                    {
                        window.MessageContent = window.MessageContent + Environment.NewLine + string.Format("達成値：{0} - {1}", value, valueTarget);
                    }
                    else
                    {
                        window.MessageContent = window.MessageContent + Environment.NewLine + string.Format("達成値：{0}", value);
                    }

                    window.Tag = true;
                    window.NotifyType = NotifyChildWindowType.Info;
                }

                // 結果変数に値を代入
                if (!string.IsNullOrEmpty(this.CheckCommand.ResultVariableId))
                {
                    var variableId = this.CheckCommand.ResultVariableId.ReplaceAllSpecialText(this.CheckCommand.Invoker);
                    var cs = UserDataManager.GetCharacterScenario(this.CheckCommand.Invoker.ScenarioId);
                    // A party check stores a list holding the current character's id on success,
                    // or an empty list on failure; any other check stores the achieved value.
                    if (this.CheckCommand.IsPartyCheck)
                    {
                        List<string> list = new List<string>();
                        if ((bool)window.Tag)
                        {
                            list.Add(UserDataManager.UsingCharacter.Id);
                        }
                        VariableUtility.SetVariableCollectionData(variableId, list.ToObservableCollection<string>(), CheckCommand.Invoker);
                    }
                    else
                    {
                        VariableUtility.SetVariableData(variableId, value, this.CheckCommand.Invoker);
                    }
                }

                // The message is logged to chat before the notify window opens.
                MainPage.GetMainViewControl().ChatChildWindow.AddContent(string.Empty, window.MessageContent);
                WindowManager.ShowFloatbleWindow(window, WindowPositionHorizontal.Center, WindowPositionVertical.Center);
            }
        }

        /// <summary>
        /// ダイアログを閉じたときに呼び出されます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void window_Closed(object sender, EventArgs e)
        {
            // Closing the notify window also closes this check window with DialogResult true.
            this.DialogResult = true;
            NotifyChildWindow window = sender as NotifyChildWindow;

            // Follow-up events run only when the invoker needs notification, or when this client
            // is the target in a check against an actor that needs a proxy.
            if (this.CheckCommand.Invoker.IsNeedNotify(this.CheckCommand)
                || this.IsCheckWithNPC()
                )
            {
                if ((bool)window.Tag)
                {
                    // Tag was set to true by every success branch, so the success event id is
                    // invoked.
                    this.CheckCommand.InvokeEventOrServiceNotice(this.CheckCommand.SuccessEventId);
                }
                else if (!(bool)window.Tag)
                {
                    // Every failure branch set Tag to false, so the failure event id is invoked.
                    this.CheckCommand.InvokeEventOrServiceNotice(this.CheckCommand.FailurEventId);
                }

            }
        }

        /// <summary>
        /// NPCへの判定でこの判定ウィンドウにいるかどうか（効果主体かターゲットか）
        /// </summary>
        /// <returns></returns>
        private bool IsCheckWithNPC()
        {
            // Returns true only when there is a target, the actor needs a proxy, and the current
            // character is that target.
            if (this.CheckCommand.TargetCharacter != null)
            {
                if(CharacterUtility.IsRequireProxy(this.CheckCommand.Character.Id)
                    && this.CheckCommand.TargetCharacter.Id == UserDataManager.UsingCharacter.Id
                    )
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Cancelボタンが押されたときに呼び出される。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The value -1 routes ShowResult to its cancel branch. When the current user is the
            // actor, None and -1 are still reported to the service first.
            this.ShowResult(QuestNotesCommon.Action.HitResult.None, -1, 0);
        }

        public void SetServiceData(Skill data)
        {
            // A null skill leaves the skill label unchanged.
            if (data != null)
            {
                this.textBlockSkill.Text = data.Name;
            }
        }

        private void imageWillBase_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Help text shown when the pointer is over the Will image, explaining that each click
            // uses a Will and chooses a bonus.
            MainViewControl.SetHelpText("クリックでWillを使用します。クリックするごとに補正効果を選択できます。");
        }

    }
}

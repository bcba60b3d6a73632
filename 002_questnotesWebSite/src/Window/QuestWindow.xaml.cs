/*
 * Shows the details of a quest or a board, filled in by SetServiceData, which also decides whether
 * the OK button may be used. A loading indicator starts when the window loads and stops once
 * SetServiceData receives the data. For a board, OK buys its information for 20 money and records
 * a favorite on the server. For a quest, OK may first warn about replaying a cleared quest and
 * then runs StartQuest. StartQuest either shows a waiting window and sends an invite request for
 * multiplayer, or navigates directly for single play. A quest with a requirement event is checked
 * asynchronously, using a temporary CharacterScenario that is removed afterwards.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using questnotesWebSite.Interface;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using questnotesWebSite.Extend;
using questnotesWebSite.Enums;
using questnotesWebSite.Controls;

namespace questnotesWebSite.Window
{
    public partial class QuestWindow : FloatableWindow, IServiceAsync<CharacterScenario>
    {
        /// <summary>
        /// ボードを読み込む場合はTrue
        /// </summary>
        public bool IsBoard { get; set; }
        /// <summary>
        /// Null until SetServiceData runs, yet the OK, review and start paths all read it.
        /// </summary>
        public Scenario Scenario { get; set; }
        /// <summary>
        /// Chooses between accepting an invite and sending a new scenario invite in StartQuest.
        /// </summary>
        public bool IsInvited { get; set; }

        public QuestWindow()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(QuestWindow_Loaded);

            // Places the window 100 units from the top of its canvas.
            Canvas.SetTop(this, 100);
        }

        private void QuestWindow_Loaded(object sender, RoutedEventArgs e)
        {
            //サービスから取得している中はローディング画面を表示する
            this.loadingControl1.Start();


            // IsBoard must be set before the window loads for the board title and label to appear.
            if (IsBoard)
            {
                this.Title = "BoardWindow";
                this.textBlockNameHeader.Text = "ボード名：";
            }
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            if (IsBoard)
            {
                // The purchase runs in the dialog's close callback, and only when that dialog's
                // result is true.
                NotifyChildWindow.Show(string.Format("ボード({0})の情報を20ルドで購入しますか？", UserDataManager.UsingCharacter.Board.Name),
                    NotifyChildWindowButton.OKCancel, NotifyChildWindowType.Caution, true,
                    delegate(object s, EventArgs e2)
                    {
                        //OKなら購入する
                        if (((FloatableWindow)s).DialogResult == true)
                        {
                            // When money is short, the message goes to chat and this window still
                            // closes with a true result.
                            if (UserDataManager.UsingCharacter.PlayerCharacter.Money < 20)
                            {
                                MainPage.GetMainViewControl().ChatChildWindow.AddContent("", "取引をキャンセルしました。お金が足りません。", questnotesWebSite.Enums.SystemColors.System);

                                this.DialogResult = true;
                                return;
                            }
                            // Money is deducted locally first; the server call runs on a worker
                            // and its result is not awaited.
                            UserDataManager.UsingCharacter.PlayerCharacter.Money -= 20;

                            //サーバーにデータを記録
                            AsyncUtility.InvokeByWorker(delegate
                            {
                                //作成通知を記録
                                UserDataManager.QuestNotesClient.CreateFavoriteAsync(UserDataManager.UserToken, Scenario.Name, Scenario.Id, true);
                            }, false);
                        }

                        // Closes this window whether the purchase dialog was confirmed or not.
                        this.DialogResult = true;
                    }, this);
            }
            else
            {
                //クリア済みのクエストを受けようとしている場合は警告する
                if (UserDataManager.CharacterScenarioList.Where(p => p.Scenario.Id == Scenario.Id && p.IsCompleted).FirstOrDefault() != null)
                {
                    //警告ダイアログを表示
                    var window = new NotifyChildWindow();
                    window.MessageContent = "既にクリアしているため、報酬をもらうことはできません。";
                    window.ButtonType = NotifyChildWindowButton.OKCancel;
                    window.NotifyType = NotifyChildWindowType.Caution;
                    // On cancel, StartQuest is not called and no DialogResult is set, so this
                    // window stays open.
                    window.Closed += delegate(object s, EventArgs e2)
                    {
                        //OKならスタートする
                        if (window.DialogResult == true)
                        {
                            StartQuest();
                        }
                    };
                    window.ShowDialog();
                    // Returning here stops the quest from starting before the player answers the
                    // warning.
                    return;
                }

                StartQuest();
            }
        }

        /// <summary>
        /// クエストを始めるフローを行う
        /// </summary>
        private void StartQuest()
        {
            //ワールドマップへの遷移
            if (UserDataManager.UsingCharacter.Party != null &&
                UserDataManager.UsingCharacter.Party.Character.Where(p => !p.IsPartyMember).Count() != 1)
            {
                //マルチプレイの場合

                //マップコントロールを取得
                MainViewControl mapControl = MainPage.GetMainViewControl();

                //ボードを設定できないように設定
                MainPage.GetMainViewControl().IsEnableBoard = false;

                //マルチプレイクエストの場合は通信待機メッセージを表示する
                mapControl.NavigationWaitngWindow.VisibleCancel = System.Windows.Visibility.Visible;
                // Multiplayer applies when a party exists and the count of its characters not
                // flagged IsPartyMember is anything other than one. A cancellable waiting window
                // is shown centered.
                WindowManager.ShowStaticWindow(mapControl.NavigationWaitngWindow, WindowPositionHorizontal.Center, WindowPositionVertical.Center);

                // The requested scenario ID is recorded on the character before the server request
                // is sent.
                UserDataManager.UsingCharacter.PlayerCharacter.NavigateRequest = Scenario.Id;

                AsyncUtility.InvokeByWorker(delegate
                {

                    // An invited player accepts the existing invite, while anyone else starts a
                    // new invite for this scenario.
                    if (this.IsInvited)
                    {
                        //招待されて入室する場合
                        UserDataManager.QuestNotesClient.CharacterAcceptInviteAsync(UserDataManager.UserToken,
                            Scenario.Id, InviteType.Scenario);
                    }
                    else
                    {
                        //クエストを見つけた場合
                        UserDataManager.QuestNotesClient.CharacterInviteScenarioAsync(UserDataManager.UserToken,
                            this.Scenario.Id);
                    }

                }, false);
            }
            else
            {
                //シングルの場合
                BoardUtility.Navigate(Scenario.Id, false, -1, -1);
            }

            //シナリオ開始
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Closes without starting anything.
            this.DialogResult = false;
        }

        private void buttonMore_Click(object sender, RoutedEventArgs e)
        {
            // Opens the review list for the scenario currently shown.
            ReviewListChildWindow window = new ReviewListChildWindow();
            window.Scenario = Scenario;

            //画面表示
            WindowManager.ShowFloatbleWindow(window, WindowPositionHorizontal.Center, WindowPositionVertical.Center, null);
        }

        public void SetServiceData(CharacterScenario data)
        {
            // Stops the loading indicator that was started in QuestWindow_Loaded.
            this.loadingControl1.Stop();

            this.Scenario = data.Scenario;
            this.textBlockName.Text = this.Scenario.Name;
            this.textBlockDescription.Text = this.Scenario.Description;
            this.textBlockId.Text = this.Scenario.MasterId;
            this.textBlockUserCount.Text = this.Scenario.PlayCount.ToString();
            this.textBlockReviewCount.Text = this.Scenario.RateCount.ToString();

            if (!string.IsNullOrEmpty(this.Scenario.Target))
            {
                this.textBlockTarget.Text = this.Scenario.Target;
            }

            // The RateCount check avoids dividing by zero. For example, a total of 90 over 2
            // ratings gives 45, shown as 4.5.
            if (this.Scenario.RateCount != 0)
            {
                double totalRate = this.Scenario.TotalRate;
                double rateCount = this.Scenario.RateCount;
                rating1.Value = (totalRate / rateCount) / 10.0;
            }

            if (!string.IsNullOrEmpty(this.Scenario.Image))
            {
                // CreateOrDefault can return null, in which case the image is left unchanged.
                var uri = UriExtend.CreateOrDefault(WebClientExtend.GetNoCacheUrl(this.Scenario.Image));
                if (uri != null)
                {
                    this.image.Source = new BitmapImage(uri);
                }
            }

            // The tag control needs the scenario assigned before SetData reads it.
            this.tagControl1.Scenario = this.Scenario;
            this.tagControl1.SetData();

            if (this.IsBoard)
            {
                // A board counts as bought when a favorite's Url equals the scenario ID; OK is
                // shown only when no such favorite exists.
                this.OKButton.Content = "ボードの情報を買う";

                //購入済みのボードかチェック
                var board = UserDataManager.User.Favorite.Where(p => p.Url == Scenario.Id).FirstOrDefault();
                if (board != null)
                {
                    this.textBlockNotify.Visibility = Visibility.Visible;
                    this.textBlockNotify.Text = "既に購入済みです。";
                }
                else
                {
                    this.OKButton.Visibility = Visibility.Visible;
                }
            }
            else
            {
                // OK starts out visible, and the later checks may hide it again. Their order
                // matters: the "already in a quest" check overrides the earlier result.
                this.OKButton.Visibility = Visibility.Visible;

                //そのクエストを終了しているならば、終了済みと表示する
                if (UserDataManager.CharacterScenarioList.Where(p => p.Scenario.Id == this.Scenario.Id && p.IsCompleted).FirstOrDefault() != null)
                {
                    this.textBlockNotify.Visibility = Visibility.Visible;
                    this.textBlockNotify.Text = "既に、このクエストはクリアしています。";

                    //リプレイ不可の場合はボタンを無効にする
                    if (Scenario.MasterId != UserDataManager.UserId
                        && Scenario.NoReplay)
                    {
                        this.OKButton.Visibility = Visibility.Collapsed;
                    }
                }

                // Any non-empty current scenario ID blocks accepting a new quest.
                if(!string.IsNullOrEmpty(UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId))
                {
                    //別のクエストに参加中の場合は受け付けない
                    this.textBlockNotify.Visibility = Visibility.Visible;
                    this.textBlockNotify.Text = "他のクエストに参加中です。";
                    this.OKButton.Visibility = Visibility.Collapsed;
                }
                else if (Scenario.RequirementEvent != null)
                {
                    //クエストのチェック
                    //テンポラリのキャラクターとして設定
                    this.OKButton.Visibility = Visibility.Collapsed;
                    // A temporary entry for this scenario is added so the requirement event can
                    // run against it. The Ended handler removes it.
                    CharacterScenario tempCharacterScenario = new CharacterScenario();
                    tempCharacterScenario.Scenario = Scenario;
                    tempCharacterScenario.CharacterVariable = new ObservableCollection<CharacterVariable>();
                    UserDataManager.CharacterScenarioList.Add(tempCharacterScenario);

                    //受託条件を確認
                    var invoker =
                    new EventInvoker(Scenario.RequirementEvent, Scenario.Id, Scenario.Password);
                    // The event reports its verdict through this variable, and only "1" counts as
                    // passing.
                    invoker.ReturnValueVariableId = "requirementcheck";
                    invoker.IsBackground = true;
                    // The result handling is queued on the dispatcher, so the button and notice
                    // are updated there.
                    invoker.Ended += delegate(object s,EventArgs e)
                    {
                        AsyncUtility.DispatcherBeginInvoke(delegate
                        {
                            //処理終了後に、チェック結果を調べて、OKならOKボタンを表示する
                            string result = invoker.ReturnValue;

                            if (result == "1")
                            {
                                this.OKButton.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                this.textBlockNotify.Visibility = Visibility.Visible;
                                this.textBlockNotify.Text = "このクエストの条件を満たしていません。";
                            }

                            //仮キャラクター削除
                            UserDataManager.CharacterScenarioList.Remove(tempCharacterScenario);
                        });

                    };
                    // The Ended handler is attached before loading starts, so it is already in
                    // place when the event ends.
                    invoker.LoadEvent(true);
                }
                else
                {

                    //マルチクエストの場合、キャラの条件に従い人数を確認して、満たしていないなら参加不可にする
                    if (UserDataManager.UsingCharacter.Party != null &&
                        UserDataManager.UsingCharacter.Party.Character.Where(p => p.IsPlayerCharacter && !p.IsPartyMember).Count() >= 2)
                    {
                        // Hidden when the party has two or more player characters not flagged
                        // IsPartyMember.
                        this.OKButton.Visibility = Visibility.Collapsed;
                        this.textBlockNotify.Visibility = Visibility.Visible;
                        this.textBlockNotify.Text = "このクエストはシングルプレイ専用です。";
                    }
                }
            }

        }
    }
}

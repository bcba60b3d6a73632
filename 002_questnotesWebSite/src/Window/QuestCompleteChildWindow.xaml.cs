/*
 * Shows the rewards for finishing a quest and records the completion. On load it plays music and,
 * if the current scenario is not yet completed, lists experience entries and sums them into
 * TotalExp. After a two-second background delay it credits reward money, checks for a level-up and
 * enables OK. OK can post an optional review, may show a party waiting window, then calls the
 * completion service with a callback that resets and refreshes the character. If the scenario was
 * already completed, TotalExp stays 0 and no money or level-up is applied.
 */
using questnotesWebSite.Extend;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using System;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using questnotesWebSite.Enums;
using questnotesWebSite.Controls;

namespace questnotesWebSite.Window
{
    public partial class QuestCompleteChildWindow : FloatableWindow
    {
        public QuestCompleteChildWindow()
        {
            this.InitializeComponent();

            this.Loaded += new RoutedEventHandler(QuestCompleteChildWindow_Loaded);
            // Places the window 200 pixels from the top of its canvas.
            Canvas.SetTop(this, 200);
        }

        public int TotalExp { get; set; }
        void QuestCompleteChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            base.Group = WindowManager.Unimportant;//イベントなどの別のレイヤーを使用するために、別のグループを指定する
            Utility.TutorialUtility.ShowTutorial("QuestClear");

            UserDataManager.SoundManager.Play("http://storage.example/audio/bf243ed2-d46f-46b9-8fd7-86b5c4b0ba69", true, SoundManager.ActiveBGMId, 1, false, null);

            CharacterScenario scenario = UserDataManager.GetCharacterScenario(UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId);
            // Rewards apply only to a scenario not yet marked completed; otherwise the header
            // explains that no reward is given.
            if (!scenario.IsCompleted)
            {
                ExperienceResultControl control = new ExperienceResultControl();
                control.Header = "・クエストをクリアした";
                control.Value = 10;
                this.stackPanelExperience.Children.Add(control);

                ExperienceResultControl control2 = new ExperienceResultControl();
                control2.Header = "・プレイヤーとしてクエストに参加した";
                control2.Value = 10;
                this.stackPanelExperience.Children.Add(control2);

                // The base of 20 is the two fixed entries of 10 each. A reward counts only when
                // its variable's value is the string "1". For example, rewards worth 5 and 15
                // whose variables are both "1" give a total of 40.
                TotalExp = 20;
                foreach (var rewardData in UserDataManager.ScenarioData.RewardList)
                {
                    string text = scenario.VariableManager.GetVariableData(rewardData.VariableId);
                    if (text == "1")
                    {
                        ExperienceResultControl control3 = new ExperienceResultControl();
                        control3.Header = "・" + rewardData.Description;
                        control3.Value = rewardData.Value;
                        this.stackPanelExperience.Children.Add(control3);
                        TotalExp += rewardData.Value;
                    }
                }
            }
            else
            {
                this.textBlockHeader.Text = "既にクリアしたクエストなので報酬はもらえません。";
            }

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            // DoWork only sleeps for two seconds, delaying the reward step in RunWorkerCompleted.
            worker.RunWorkerAsync();
        }

        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.Sleep(2 * 1000);
        }

        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CharacterScenario scenario = UserDataManager.GetCharacterScenario(UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId);
            // IsCompleted is checked again here, so money and level-up are applied only when the
            // listing step also granted rewards.
            if (!scenario.IsCompleted)
            {
                //クリア報酬
                UserDataManager.UsingCharacter.PlayerCharacter.Money +=
                    UserDataManager.ScenarioData.RewardMoney;

                // The chat message appears only for a positive amount, though the amount is added
                // to Money either way.
                if (UserDataManager.ScenarioData.RewardMoney > 0)
                {
                    MainPage.GetMainViewControl().ChatChildWindow.
                        AddContent(null, string.Format("{0}ルド手に入れた。", UserDataManager.ScenarioData.RewardMoney),
                        questnotesWebSite.Enums.SystemColors.Normal, null);
                }

                Utility.CharacterUtility.IsLevelUp(this.TotalExp);
            }

            this.OKButton.IsEnabled = true;
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // With the review box checked, a rating is required: without one the validation text
            // is shown and the window stays open.
            if (checkBoxHasreview.IsChecked == true)
            {
                if (rating1.Value == null)
                {
                    textBlockValidationRate.Visibility = System.Windows.Visibility.Visible;
                    return;
                }

                //感想追加
                var param2 = new
                {
                    rating = (int)(rating1.Value * 10),
                    text = this.textBoxContent.Text,
                    title = "",
                    scenarioId = UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId
                };
                // The rating is sent multiplied by 10 and truncated to an int, so a rating of 3.5
                // is sent as 35.
                Utility.AsyncUtility.InvokeByWorker(() =>
                {
                    UserDataManager.QuestNotesClient.
                        ReviewScenarioAsync(UserDataManager.UserToken,
                        param2.scenarioId, param2.rating, param2.text, param2.title);

                }, false);
            }

            // The service calls this with a success flag. The character is always reset and
            // refreshed, and false also posts a chat notice that some data was cancelled.
            Action<bool> completeAction = new Action<bool>(p =>
            {
                Utility.CharacterUtility.ResetCharacter();
                if (!p)
                {
                    MainPage.GetMainViewControl().ChatChildWindow
                        .AddContent("", "報酬ポイントを超えたため一部のデータがキャンセルされました。",
                        questnotesWebSite.Enums.SystemColors.System, null);
                }

                Utility.QuestNotesClientFactory.RefreshCharacter(false);
            });

            //クリア報酬
            var param = new
            {
                completeAction = completeAction,
                rewardMoney = UserDataManager.ScenarioData.RewardMoney
            };

            // When a party exists and the number of its characters with IsPartyMember false is not
            // exactly one, the board is disabled and the waiting window is shown without a cancel
            // option.
            if ((UserDataManager.UsingCharacter.Party != null) &&
                (UserDataManager.UsingCharacter.Party.Character.Where(p2 => !p2.IsPartyMember).Count() != 1))
            {
                MainPage.GetMainViewControl().IsEnableBoard = false;
                MainPage.GetMainViewControl().NavigationWaitngWindow.VisibleCancel = Visibility.Collapsed;
                WindowManager.ShowStaticWindow(MainPage.GetMainViewControl().NavigationWaitngWindow,
                    WindowPositionHorizontal.Center, WindowPositionVertical.None);
            }

            // Sends the scenario Id, the reward money and TotalExp. The window closes right after
            // starting this call, without waiting for the result.
            Utility.AsyncUtility.InvokeByWorker(() =>
            {
                UserDataManager.QuestNotesClient.
                    CharacterQuestCompleteAsync(UserDataManager.UserToken,
                    UserDataManager.ScenarioData.Id, param.rewardMoney, this.TotalExp,
                    param.completeAction);

            }, false);

            this.DialogResult = true;
        }

        private void checkBoxHasreview_Checked(object sender, RoutedEventArgs e)
        {
            this.gridReview.Visibility = System.Windows.Visibility.Visible;
        }

        private void checkBoxHasreview_Unchecked(object sender, RoutedEventArgs e)
        {
            this.gridReview.Visibility = System.Windows.Visibility.Collapsed;
        }


    }
}

/*
 * Lets the player create or leave a party and keeps the main view, the character's Party and this
 * control's binding in step. On load it shows the create or leave grid depending on the current
 * Party, then subscribes to the service client's create and leave completion events. Buttons send
 * requests on a worker thread and disable themselves until a reply arrives. Completion handlers
 * apply the result on the dispatcher through JoinParty or LeaveParty. While CurrentScenarioId is
 * set, creating is refused and leaving needs confirmation.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Extend;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using questnotesWebSite.Enums;
using questnotesWebSite;

namespace questnotesWebSite.Controls
{
    public partial class PartyControl : UserControl
    {
        public PartyControl()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PartyControl_Loaded);
        }

        void PartyControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Cleared first. JoinParty sets it back to the party when one exists.
            this.DataContext = null;

            if (UserDataManager.UsingCharacter.Party != null)
            {
                JoinParty(UserDataManager.UsingCharacter.Party);
            }
            else
            {
                gridCreateParty.Visibility = System.Windows.Visibility.Visible;
                gridLeaveParty.Visibility = System.Windows.Visibility.Collapsed;
            }

            // Removing before adding keeps a single subscription each when Loaded fires again, so
            // one reply is not handled twice.
            UserDataManager.QuestNotesClient.CharacterCreatePartyCompleted -= QuestNotesClient_CharacterCreatePartyCompleted;
            UserDataManager.QuestNotesClient.CharacterLeavePartyCompleted -= QuestNotesClient_CharacterLeavePartyCompleted;
            UserDataManager.QuestNotesClient.CharacterCreatePartyCompleted +=new EventHandler<ServiceReference1.CharacterCreatePartyCompletedEventArgs>(QuestNotesClient_CharacterCreatePartyCompleted);
            UserDataManager.QuestNotesClient.CharacterLeavePartyCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(QuestNotesClient_CharacterLeavePartyCompleted);
        }

        void QuestNotesClient_CharacterCreatePartyCompleted(object sender, ServiceReference1.CharacterCreatePartyCompletedEventArgs e)
        {
            // All UI changes for the reply are queued on the dispatcher instead of running in the
            // completion callback.
            AsyncUtility.DispatcherBeginInvoke(() =>
                {
                    if (!ServiceErrorChecker.IsError(e))
                    {
                        JoinParty(e.Result);
                        MainPage.GetMainViewControl().ChatChildWindow.AddContent("", "パーティーを作成しました。", Enums.SystemColors.System);
                        UserDataManager.IsPartyEventNotifier = true;
                    }
                    else
                    {
                        // On an error the grids stay unchanged and the create button is enabled
                        // again so the player can retry.
                        buttonCreate.IsEnabled = true;
                    }
                }
            );
        }

        /// <summary>
        /// Used both for a reply from the server and on load for an existing party. It also enables
        /// the leave button, which a previous leave request disabled.
        /// </summary>
        public void JoinParty(ServiceReference1.Party party)
        {
            MainPage.GetMainViewControl().SetParty(party);
            gridCreateParty.Visibility = System.Windows.Visibility.Collapsed;
            gridLeaveParty.Visibility = System.Windows.Visibility.Visible;
            UserDataManager.UsingCharacter.Party = party;
            this.DataContext = party;
            buttonLeave.IsEnabled = true;
        }

        /// <summary>
        /// Does nothing when there is no party, so the name box and buttons are only reset on a
        /// real leave.
        /// </summary>
        public void LeaveParty()
        {
            if(UserDataManager.UsingCharacter.Party != null)
            {
                MainPage.GetMainViewControl().SetParty(null);
                UserDataManager.UsingCharacter.Party = null;
                this.DataContext = null;

                this.textBoxName.Text = "";
                gridCreateParty.Visibility = System.Windows.Visibility.Visible;
                gridLeaveParty.Visibility = System.Windows.Visibility.Collapsed;
                buttonCreate.IsEnabled = true;
            }
        }

        void QuestNotesClient_CharacterLeavePartyCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // Only a successful leave changes the view.
            if (!ServiceErrorChecker.IsError(e))
            {
                AsyncUtility.DispatcherBeginInvoke(() =>
                    {
                        LeaveParty();
                        MainPage.GetMainViewControl().ChatChildWindow.AddContent("", "パーティーから離脱しました。", Enums.SystemColors.System);

                        // The Action sent with the leave request in window_Closed comes back as
                        // UserState and runs after the party is left.
                        var action = e.UserState as Action;
                        if(action != null)
                        {
                            action();
                        }
                    }
                );
            }
        }

        private void buttonCreate_Click(object sender, RoutedEventArgs e)
        {
            // A party can be created only when no scenario is in progress, meaning
            // CurrentScenarioId is empty. Otherwise a caution dialog is shown.
            if (String.IsNullOrEmpty(UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId))
            {
                if (!String.IsNullOrEmpty(textBoxName.Text))
                {
                    // The name is copied into a local so the worker lambda does not read the
                    // TextBox.
                    var name = textBoxName.Text;
                    AsyncUtility.InvokeByWorker(() =>
                    {
                        UserDataManager.QuestNotesClient.CharacterCreatePartyAsync(UserDataManager.UserToken, name);
                    });

                    // Shows the requested name right away, before the server confirms.
                    textBlockName.Text = textBoxName.Text;
                    // Stays disabled until a party is created; LeaveParty or a failed create turns it back on.
                    buttonCreate.IsEnabled = false;
                }
                else
                {
                    MainPage.GetMainViewControl().ChatChildWindow.AddContent(null, "パーティー名を入力してください。", Enums.SystemColors.System);
                }
            }
            else
            {
                WindowManager.ShowFloatbleWindow(new NotifyChildWindow { MessageContent = "クエスト中にパーティーを作成することはできません。", 
                    ButtonType = NotifyChildWindowButton.OK,NotifyType = NotifyChildWindowType.Caution }, 
                    WindowPositionHorizontal.Center, 
                    WindowPositionVertical.Center,
                    null);
            }
        }

        /// <summary>
        /// Outside a scenario, leaving is sent at once. During one, the player must first confirm
        /// that leaving cancels the quest.
        /// </summary>
        private void buttonLeave_Click(object sender, RoutedEventArgs e)
        {
            if (String.IsNullOrEmpty(UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId))
            {
                AsyncUtility.InvokeByWorker(() =>
                {
                    UserDataManager.QuestNotesClient.CharacterLeavePartyAsync(UserDataManager.UserToken);
                });
                buttonLeave.IsEnabled = false;
            }
            else
            {
                var window = new NotifyChildWindow();
                window.MessageContent = "クエスト中にパーティーを離脱すると、キャンセルされますがよろしいですか？";
                window.ButtonType = NotifyChildWindowButton.OKCancel;
                window.NotifyType = NotifyChildWindowType.Caution;
                window.Closed += new EventHandler(window_Closed);
                WindowManager.ShowFloatbleWindow(window,
                    WindowPositionHorizontal.Center,
                    WindowPositionVertical.Center,
                    null);
            }
        }

        /// <summary>
        /// Only OK (DialogResult true) sends the leave request, with a follow-up that calls
        /// CharacterReturnEnterBoardAsyncExtend after the leave completes.
        /// </summary>
        void window_Closed(object sender, EventArgs e)
        {
            var window = sender as NotifyChildWindow;
            if(window.DialogResult == true)
            {
                AsyncUtility.InvokeByWorker(() =>
                {
                    UserDataManager.QuestNotesClient.CharacterLeavePartyAsync(UserDataManager.UserToken, new Action(() => 
                    {
                        UserDataManager.QuestNotesClient.CharacterReturnEnterBoardAsyncExtend();
                    }));
                });
				
                buttonLeave.IsEnabled = false;
            }
        }
    }
}

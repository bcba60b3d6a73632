/*
 * Settings window that copies the stored configuration into its checkboxes and sliders when
 * loaded, then writes each user change straight back into UserDataManager.ConfigData. The two
 * volume settings also go into the SoundManager so the change takes effect at once. The block and
 * favorite tabs edit collections on UserDataManager.User: deletions drop the item locally before
 * sending the matching request on a worker, while additions only send a request. Most handlers
 * test their control for null because slider and checkbox events can fire while
 * InitializeComponent is still setting initial values, before the named fields exist.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using questnotesWebSite.Controls;
using questnotesWebSite.Enums;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using questnotesWebSite.Extend;

namespace questnotesWebSite.Window
{
    public partial class ConfigChildWindow : FloatableWindowKeyboradControl
    {
        /// <summary>
        /// Fills the type combo box from the BlockType enum through the labeled-enum extension and
        /// preselects the first entry, so buttonAdd_Click has a selection to cast.
        /// </summary>
        void setType()
        {
            comboBoxType.BindWithLabeledEenumConverter<BlockType>();
            comboBoxType.SelectedIndex = 0;
        }



        public ConfigChildWindow()
        {
            InitializeComponent();
            base.HasMinimazeButton = true;
            // Configuration values are read in the Loaded handler rather than here, so the
            // controls show ConfigData as it stands when the window loads.
            this.Loaded += new RoutedEventHandler(ConfigChildWindow_Loaded);
            setType();
            this.Name = "ConfigChildWindow";
        }

        void ConfigChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // IsEnableTutorial is nullable; null counts as off, so the box is checked only for an
            // explicit true.
            this.checkBoxTutorial.IsChecked = UserDataManager.ConfigData.IsEnableTutorial != null && UserDataManager.ConfigData.IsEnableTutorial.Value;
            this.sliderEffectInterval.Value = UserDataManager.ConfigData.EffectInterval;
            this.sliderSoundVolume.Value = UserDataManager.ConfigData.VolumeSound;
            this.sliderVolume.Value = UserDataManager.ConfigData.Volume;
            this.checkBoxDetail.IsChecked = UserDataManager.ConfigData.IsAllowShowDetailData;
            this.checkBoxMute.IsChecked = UserDataManager.ConfigData.IsMute;
            this.checkBoxSoundMute.IsChecked = UserDataManager.ConfigData.IsMuteSound;
            this.checkBoxSound.IsChecked = UserDataManager.ConfigData.IsAllowEffectSound;
            // With no logged-in user the existing DataContext is left untouched.
            if (UserDataManager.User != null)
            {
                this.DataContext = UserDataManager.User;
            }
        }

        public override void Refresh()
        {
            // The add-favorite button appears only when the board permits favorites and the
            // current character's scenario id is null or empty; otherwise it is collapsed, and in
            // both cases the base refresh runs afterwards.
            if (UserDataManager.BoardData.IsAllowFavorite && string.IsNullOrEmpty(UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId))
            {
                buttonAddFavorite.Visibility = Visibility.Visible;
            }
            else
            {
                buttonAddFavorite.Visibility = Visibility.Collapsed;
            }
            base.Refresh();
        }

        private void Content_FullScreenChanged(object sender, EventArgs e)
        {
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.ShowSystemWindow();
        }

        private void ShowSystemWindow()
        {
            WindowManager.ShowStaticWindow(MainPage.GetMainViewControl().SystemWindow, WindowPositionHorizontal.Center, WindowPositionVertical.Center);
        }

        private void sliderVolume_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (sliderVolume != null)
            {
                // Moving the slider applies the volume to the SoundManager immediately, clears the
                // mute box so the new level is not left muted, and stores it in ConfigData.
                UserDataManager.SoundManager.BaseVolume = sliderVolume.Value;
                this.checkBoxMute.IsChecked = false;
                UserDataManager.ConfigData.Volume = sliderVolume.Value;
            }
        }

        private void checkBoxMute_Checked(object sender, RoutedEventArgs e)
        {
            if (this.checkBoxMute != null)
            {
                // Muting zeroes the live volume but leaves the slider alone, so unmuting restores
                // it: with the slider at 0.6, muting sets BaseVolume to 0 and unmuting sets it
                // back to 0.6.
                if (this.checkBoxMute.IsChecked.Value)
                {
                    UserDataManager.SoundManager.BaseVolume = 0;
                    UserDataManager.ConfigData.IsMute = true;
                }
                else
                {
                    UserDataManager.SoundManager.BaseVolume = this.sliderVolume.Value;
                    UserDataManager.ConfigData.IsMute = false;
                }
            }
        }

        private void buttonDelete_Click(object sender, RoutedEventArgs e)
        {
            Block target = this.listBoxBlock.SelectedItem as Block;
            if (target != null)
            {
                // The block leaves the local list before the server request, which runs on a
                // worker with the captured target and its Id.
                UserDataManager.User.Block.Remove(target);
                AsyncUtility.InvokeByWorker(() => UserDataManager.QuestNotesClient.RemoveBlockDataAsync(UserDataManager.UserToken, target.Id, target), false);
            }

        }

        private void buttonAdd_Click(object sender, RoutedEventArgs e)
        {
            // Every type other than Word is sent as a character block.
            bool isCharacter = true;
            if ((BlockType)this.comboBoxType.SelectedItem == BlockType.Word)
            {
                isCharacter = false;
            }
            // The text is read here on the UI thread so the worker lambda captures a plain string
            // instead of touching the TextBox; nothing is added to the local list.
            string text = this.textBoxBlock.Text;
            AsyncUtility.InvokeByWorker(() => UserDataManager.QuestNotesClient.AddBlockDataAsync(UserDataManager.UserToken, text, isCharacter), false);
        }

        private void checkBoxSoundMute_Checked(object sender, RoutedEventArgs e)
        {
            if (this.checkBoxMute != null)
            {
                // Same pattern as the main mute: the effect-sound volume is zeroed while muted and
                // restored from its slider when unmuted.
                if (this.checkBoxSoundMute.IsChecked.Value)
                {
                    UserDataManager.SoundManager.BaseSoundVolume = 0;
                    UserDataManager.ConfigData.IsMuteSound = true;
                }
                else
                {
                    UserDataManager.SoundManager.BaseSoundVolume = this.sliderSoundVolume.Value;
                    UserDataManager.ConfigData.IsMuteSound = false;
                }
            }
        }

        private void sliderSoundVolume_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (sliderVolume != null)
            {
                // Like the main volume slider, a change is applied live, unmutes effect sounds and
                // is stored in ConfigData.
                UserDataManager.SoundManager.BaseSoundVolume = sliderSoundVolume.Value;
                this.checkBoxSoundMute.IsChecked = false;
                UserDataManager.ConfigData.VolumeSound = sliderSoundVolume.Value;
            }
        }

        private void checkBoxDetail_Unchecked(object sender, RoutedEventArgs e)
        {
            if (checkBoxDetail != null)
            {
                UserDataManager.ConfigData.IsAllowShowDetailData = false;
            }
        }

        private void checkBoxDetail_Checked(object sender, RoutedEventArgs e)
        {
            if (checkBoxDetail != null)
            {
                UserDataManager.ConfigData.IsAllowShowDetailData = true;
            }
        }

        private void checkBoxSound_Unchecked(object sender, RoutedEventArgs e)
        {
            if (checkBoxSound != null)
            {
                UserDataManager.ConfigData.IsAllowEffectSound = false;
            }
        }

        private void checkBoxSound_Checked(object sender, RoutedEventArgs e)
        {
            if (checkBoxSound != null)
            {
                UserDataManager.ConfigData.IsAllowEffectSound = true;
            }
        }


        private void sliderEffectInterval_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (sliderEffectInterval != null)
            {
                // The slider value is fractional but the setting is whole: the cast truncates, so
                // 2.7 is stored as 2.
                UserDataManager.ConfigData.EffectInterval = ((int)sliderEffectInterval.Value);
            }
        }

        private void Button_MouseEnter(object sender, MouseEventArgs e)
        {
            // Sets the shared help line shown through MainViewControl when the pointer enters the
            // button.
            MainViewControl.SetHelpText("キャラクターセレクトやタイトルに戻ることができます。");
        }

        private void buttonDeleteFavorite_Click(object sender, RoutedEventArgs e)
        {
            Favorite target = this.listBoxFavorite.SelectedItem as Favorite;
            if (target != null)
            {
                // As with blocks, the favorite leaves the local list before the delete request is
                // queued on a worker.
                UserDataManager.User.Favorite.Remove(target);

                AsyncUtility.InvokeByWorker(() => UserDataManager.QuestNotesClient.DeleteFavoriteAsync(UserDataManager.UserToken, target.Id, target), false);
            }

        }

        private void buttonCopy_Click(object sender, RoutedEventArgs e)
        {
            Favorite target = this.listBoxFavorite.SelectedItem as Favorite;
            if (target != null)
            {
                // A system-colored notice is posted to the chat window before the favorite's Url
                // goes to the clipboard through ClipboardExtend.
                MainPage.GetMainViewControl().ChatChildWindow.AddContent("", "クリップボードにURLをコピーしました。", Enums.SystemColors.System);
                ClipboardExtend.SetText(target.Url);
            }
        }

        private void buttonAddFavorite_Click(object sender, RoutedEventArgs e)
        {
            // Asks for confirmation naming the current board; the callback runs when the dialog
            // closes, and only a DialogResult of true (not false or null) queues
            // CreateFavoriteAsync with the board's name and original id. No favorite is added to
            // the local list here.
            NotifyChildWindow.Show(string.Format("現在のボード({0})をブックマークに追加しますか？", UserDataManager.UsingCharacter.Board.Name), NotifyChildWindowButton.OKCancel, NotifyChildWindowType.Info, true, (s, e2) =>
            {
                FloatableWindow window = s as FloatableWindow;
                if (window.DialogResult == true)
                {
                    AsyncUtility.InvokeByWorker(() =>
                    {
                        UserDataManager.QuestNotesClient.CreateFavoriteAsync(UserDataManager.UserToken, UserDataManager.UsingCharacter.Board.Name, UserDataManager.UsingCharacter.Board.GetOriginalId(), false);
                    }, false);
                }
            });
        }

        private void listBoxFavorite_DoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Favorite target = this.listBoxFavorite.SelectedItem as Favorite;
            if (target != null)
            {
                // Double-clicking navigates to the selected favorite's Url; with no selection
                // nothing happens.
                BoardUtility.NavigateByUser(target.Url);
            }
        }

        private void checkBoxTutorial_Checked(object sender, RoutedEventArgs e)
        {
            if (this.checkBoxTutorial != null)
            {
                // Comparing to true stores false for an indeterminate (null) state.
                UserDataManager.ConfigData.IsEnableTutorial = this.checkBoxTutorial.IsChecked == true;

            }
        }

        private void tabControl1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (tabControl1 != null)
            {
                // The block and favorite tabs each show their own tutorial key when selected; any
                // other tab shows none.
                if (tabControl1.SelectedItem == this.tabItemBlock)
                {
                    TutorialUtility.ShowTutorial("ConfigBlock");
                }
                else if (tabControl1.SelectedItem == this.tabItemFavorite)
                {
                    TutorialUtility.ShowTutorial("ConfigFavorite");
                }
            }
        }

        private void buttonReset_Click(object sender, RoutedEventArgs e)
        {
            WindowManager.Reset();
        }


    }
}

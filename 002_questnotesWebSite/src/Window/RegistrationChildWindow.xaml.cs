/*
 * Registers a new user in two service steps. OK runs local checks in a fixed order and stops at
 * the first failure, showing a red message and re-enabling the form. When every check passes, it
 * asks the service for the entered ID. A null result means the ID is free, so registration is sent
 * next; success shows a welcome notice and closes with a true result. The label's red colour marks
 * an error, and the focus hints never overwrite one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;
using System.Text.RegularExpressions;
using questnotesWebSite.Enums;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using questnotesWebSite.Extend;

namespace questnotesWebSite.Window
{
    /// <summary>
    /// 新規ユーザー登録
    /// </summary>
    public partial class RegistrationChildWindow : ChildWindowKeyboradControl
    {
        /// <summary>
        /// Owned by this window: it is created with the window, its handlers are attached once, and
        /// its connection is closed when the window closes.
        /// </summary>
        QuestNotesServiceClient client;

        public RegistrationChildWindow()
        {
            InitializeComponent();
            this.Loaded += RegistrationChildWindow_Loaded;
            client = QuestNotesClientFactory.Create();
            client.GetUserCompleted += client_GetUserCompleted;
            client.RegisterUserCompleted += client_RegisterUserCompleted;
            this.Closed += RegistrationChildWindow_Closed;
        }

        void RegistrationChildWindow_Closed(object sender, EventArgs e)
        {
            client.CloseConnection();
        }

        void client_RegisterUserCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // The notice and DialogResult = true run only when the service call succeeds.
            if (e.Error != null)
            {
                // The form was locked by OK, so it is unlocked here to let the user retry.
                changeEnable(true);
                this.labelNotify.Foreground = new SolidColorBrush(Colors.Red);
                this.labelNotify.Content = "ユーザー登録に失敗しました。";
                return;
            }
            new NotifyChildWindow() { Title = "Welcome to QuestNotes", NotifyType = NotifyChildWindowType.Info, MessageContent = "新規ユーザーを登録しました。"}.ShowDialog();

            // A true result tells the caller that registration succeeded.
            this.DialogResult = true;
        }

        private void changeEnable(bool isEnable)
        {
            this.checkBox1.IsEnabled = isEnable;
            this.OKButton.IsEnabled = isEnable;
            this.CancelButton.IsEnabled = isEnable;
            this.textBoxUserID.IsEnabled = isEnable;
            this.passwordBox.IsEnabled = isEnable;
            this.passwordBoxConfirm.IsEnabled = isEnable;
            this.textBoxMailAddress.IsEnabled = isEnable;
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Gray clears any earlier error state, and the form stays locked until a check fails
            // or the service answers. Every failure branch must call changeEnable(true), or the
            // form stays disabled.
            this.labelNotify.Foreground = new SolidColorBrush(Colors.Gray);
            this.labelNotify.Content = "Now Connecting...";
            changeEnable(false);
            // The password check comes first, so a mismatch is reported even if the ID is also
            // invalid.
            if (this.passwordBox.Password != this.passwordBoxConfirm.Password)
            {
                changeEnable(true);
                this.labelNotify.Foreground = new SolidColorBrush(Colors.Red);
                this.labelNotify.Content = "パスワードが一致しません。";
            }
            else if (!System.Text.RegularExpressions.Regex.IsMatch(textBoxUserID.Text, "^[a-zA-Z0-9]+$"))
            {
                // Reached for any character outside ASCII letters and digits, or for an empty ID,
                // since the pattern needs at least one character.
                changeEnable(true);
                this.labelNotify.Foreground = new SolidColorBrush(Colors.Red);
                this.labelNotify.Content = "ユーザーIDは、半角英数で入力してください。";
            }
            else if(textBoxUserID.Text.Length <3 || textBoxUserID.Text.Length > 50)
            {
                // For example, "ab" (2 characters) fails, "abc" passes, and any ID longer than 50
                // characters fails.
                changeEnable(true);
                this.labelNotify.Foreground = new SolidColorBrush(Colors.Red);
                this.labelNotify.Content = "ユーザーIDは、3文字以上50文字以下で入力してください。";
            }
            else if (this.passwordBox.Password.Length < 4 )
            {
                // Only the first box is measured, because both were already shown to be equal.
                changeEnable(true);
                this.labelNotify.Foreground = new SolidColorBrush(Colors.Red);
                this.labelNotify.Content = "パスワードは4文字以上で入力してください。";
            }
            else if (!System.Text.RegularExpressions.Regex.IsMatch(this.textBoxMailAddress.Text, @"^[a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,4}$", RegexOptions.IgnoreCase))
            {
                changeEnable(true);
                this.labelNotify.Foreground = new SolidColorBrush(Colors.Red);
                this.labelNotify.Content = "メールアドレスの形式が正しくありません。";
            }
            else if (!this.checkBox1.IsChecked ?? true)
            {
                // The negation is applied before ??: unchecked gives true, an indeterminate null
                // gives null and then true, so only a checked box gets past.
                changeEnable(true);
                this.labelNotify.Foreground = new SolidColorBrush(Colors.Red);
                this.labelNotify.Content = "規約に同意してください。";
            }
            else
            {
                // The controls stay locked while the ID lookup runs, and its result arrives in
                // client_GetUserCompleted.
                client.GetUserAsync(this.textBoxUserID.Text, true);
            }

        }

        void client_GetUserCompleted(object sender, GetUserCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                changeEnable(true);
                this.labelNotify.Foreground = new SolidColorBrush(Colors.Red);
                this.labelNotify.Content = "通信エラーが発生しました。";
            }
            else if (e.Result == null)
            {
                // No user was found for this ID, so registration is chained with the form still
                // locked. Its outcome is handled in client_RegisterUserCompleted.
                client.RegisterUserAsync(this.textBoxUserID.Text, passwordBox.Password, textBoxMailAddress.Text);
            }
            else
            {
                // A user was returned, so the ID is already taken.
                changeEnable(true);
                this.labelNotify.Foreground = new SolidColorBrush(Colors.Red);
                this.labelNotify.Content = "既に同一ユーザーIDが使用されています。";
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void textBox1_GotFocus(object sender, RoutedEventArgs e)
        {
            // Assumes the label's Foreground is a SolidColorBrush. The hint replaces the message
            // only while no red error is showing.
            if ((this.labelNotify.Foreground as SolidColorBrush).Color != Colors.Red)
            {
                this.labelNotify.Content = "ログインする際のIDを決定してください。半角英数。";
            }
        }

        private void passwordBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if ((this.labelNotify.Foreground as SolidColorBrush).Color != Colors.Red)
            {
                this.labelNotify.Content = "ログインする際のパスワードを決定してください。";
            }
        }

        private void passwordBoxConfirm_GotFocus(object sender, RoutedEventArgs e)
        {
            if ((this.labelNotify.Foreground as SolidColorBrush).Color != Colors.Red)
            {
                this.labelNotify.Content = "パスワードを再入力してください。";
            }
        }

        private void textBoxMailAddress_GotFocus(object sender, RoutedEventArgs e)
        {
            if ((this.labelNotify.Foreground as SolidColorBrush).Color != Colors.Red)
            {
                this.labelNotify.Content = "ご利用しているPC用のメールアドレスを入力してください。";
            }
        }

        void RegistrationChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Puts the cursor in the first field when the window opens.
            this.textBoxUserID.Focus();
        }


        private void textBlockTerm_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            TermOfUseChildWindow window = new TermOfUseChildWindow();
            // Opens the terms with Show rather than a dialog, so the registration form stays as it
            // is.
            window.Show();
        }



    }
}

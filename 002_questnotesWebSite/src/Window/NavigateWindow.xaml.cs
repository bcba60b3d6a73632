/*
 * A dialog for jumping to another board. On load it fills an autocomplete box and a combo box with
 * one shared list: the user's favorites plus a home-point entry at the top. OK navigates to the
 * chosen favorite's Url, or to typed text that starts with "http". The favorite button bookmarks
 * the current board after confirmation, adding it to the shared list and sending it to the
 * service.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Controls;
using questnotesWebSite.Manager;
using questnotesWebSite.Extend;
using questnotesWebSite.Utility;
using questnotesWebSite.Enums;

namespace questnotesWebSite.Window
{
    public partial class NavigateWindow : FloatableWindow
    {
        public NavigateWindow()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(NavigateWindow_Loaded);
        }

        void NavigateWindow_Loaded(object sender, RoutedEventArgs e)
        {
            ObservableCollection<Favorite> favorites = UserDataManager.User.Favorite.ToObservableCollection();

            // Index 0 puts the character's home point ahead of the saved favorites in both lists.
            favorites.Insert(0, new Favorite() { Name = "ホームポイント", Url = UserDataManager.UsingCharacter.PlayerCharacter.HomePoint });
            comboBoxExtend1.myAutoCompleteBox1.ItemsSource = favorites;
            // Case-sensitive substring match on either Name or Url, so typing "board" matches a
            // Url containing "board" but not a Name containing only "Board".
            comboBoxExtend1.myAutoCompleteBox1.ItemFilter = (text, o) =>
            {
                Favorite favorite = o as Favorite;

                if (favorite.Name.Contains(text) || favorite.Url.Contains(text))
                {
                    return true;
                }

                return false;
            };
            // Both controls share the same collection, so an item added by buttonFavorite_Click
            // appears in each.
            comboBoxExtend1.comboBox1.ItemsSource = favorites;

            if (UserDataManager.BoardData.IsAllowFavorite)
            {
                buttonFavorite.Visibility = Visibility.Visible;
            }
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // A selected favorite wins over typed text. Text counts as a URL only if it starts
            // with "http"; otherwise an error dialog is shown.
            if (comboBoxExtend1.myAutoCompleteBox1.SelectedItem != null)
            {
                Favorite favorite = comboBoxExtend1.myAutoCompleteBox1.SelectedItem as Favorite;
                Utility.BoardUtility.NavigateByUser(favorite.Url);
            }
            else if (comboBoxExtend1.myAutoCompleteBox1.Text.StartsWith("http"))
            {
                BoardUtility.NavigateByUser(comboBoxExtend1.myAutoCompleteBox1.Text);
            }
            else
            {
                NotifyChildWindow.ShowDialog("入力した値が正しくありません。", NotifyChildWindowButton.OK, NotifyChildWindowType.Error);
            }

            // DialogResult is set to true after every branch, the error branch included.
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void comboBox1_DropDownOpened(object sender, EventArgs e)
        {
        }

        private void textBoxTarget_GotFocus(object sender, RoutedEventArgs e)
        {
            MainViewControl.SetHelpText("移動先のボードのURLを入力してください。");
        }

        private void buttonFavorite_Click(object sender, RoutedEventArgs e)
        {
            // The duplicate check compares UserDataManager.User.Favorite against GetOriginalId.
            // The OK path below adds the bookmark only to this window's list and the service.
            Favorite fav = UserDataManager.User.Favorite.Where(p => p.Url == UserDataManager.UsingCharacter.Board.GetOriginalId()).FirstOrDefault();

            if (fav == null)
            {
                // Only boards whose Id starts with "http" can be bookmarked, yet the stored Url is
                // GetOriginalId, not Id.
                if (UserDataManager.UsingCharacter.Board.Id.StartsWith("http"))
                {
                    string message = string.Format("現在のボード({0})をブックマークに追加しますか？", UserDataManager.UsingCharacter.Board.Name);

                    NotifyChildWindow.Show(message, NotifyChildWindowButton.OKCancel, NotifyChildWindowType.Info, true, (s, e2)=> {
                        FloatableWindow window = s as FloatableWindow;
                        if (window.DialogResult == true)
                        {
                            ObservableCollection<Favorite> favList = (comboBoxExtend1.myAutoCompleteBox1.ItemsSource as ObservableCollection<Favorite>);
                            favList.Add(new Favorite()
                            {
                                Name = UserDataManager.UsingCharacter.Board.Name,
                                Url = UserDataManager.UsingCharacter.Board.GetOriginalId(),
                            });

                            // The entry appears in the shared list without waiting for the service
                            // request handed to AsyncUtility.InvokeByWorker.
                            AsyncUtility.InvokeByWorker(() =>
                            {
                                UserDataManager.QuestNotesClient.CreateFavoriteAsync(
                                    UserDataManager.UserToken,
                                    UserDataManager.UsingCharacter.Board.Name,
                                    UserDataManager.UsingCharacter.Board.GetOriginalId(),
                                    false);
                            }, false);
                        }
                    });
                }
                else
                {
                    NotifyChildWindow.Show("現在のボードはブックマークできません。",
                        NotifyChildWindowButton.OK, NotifyChildWindowType.Error, true);
                }

            }
            else
            {
                NotifyChildWindow.Show("既にブックマークされています。",
                    NotifyChildWindowButton.OK, NotifyChildWindowType.Error, true);
            }
        }
    }
}

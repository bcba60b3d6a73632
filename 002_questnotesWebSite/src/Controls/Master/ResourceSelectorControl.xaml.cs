/*
 * Lets the user pick either a board or a stored resource (picture, sound or other) through an
 * editable auto-complete box paired with a combo box, both fed from the same list. Mode chooses
 * the list when the control loads: resource lists come from the main view's resource window and
 * boards from the scenario data. The combo box's ItemsSource stays null until a list is available.
 * Whenever the text changes, Refresh tries to match a typed board id or URL to a list item,
 * selects it and swaps the text for the item's display name. GetActualText turns the selection
 * back into the stored value, and SelectedResourceChanged reports each new selection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using questnotesWebSite.Controls.Master.Window;
using System.Windows.Browser;
using questnotesWebSite.Extend;

namespace questnotesWebSite.Controls.Master
{
    public partial class ResourceSelectorControl : UserControl
    {

        /// <summary>
        /// リソースが変更した場合
        /// </summary>
        public event EventHandler<EventArgs<object>> SelectedResourceChanged;

        /// <summary>
        /// SelectedResourceChanged発生させるメソッド
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnSelectedResourceChanged(EventArgs<object> e)
        {
            if (SelectedResourceChanged != null)
            {
                SelectedResourceChanged(this, e);
            }
        }

        /// <summary>
        /// 選択された値
        /// </summary>
        private object selectedResource;
        public object SelectedResource
        {
            get { return selectedResource; }
            set
            {
                // The event fires only when the reference changes, so reselecting the same object
                // raises nothing, while clearing the selection raises it with null.
                if (selectedResource != value)
                {
                    selectedResource = value;

                    OnSelectedResourceChanged(new EventArgs<object>(value));
                }
            }
        }
        /// <summary>
        /// テキスト編集許可フラグ
        /// </summary>
        public bool IsAllowedEditText
        {
            set
            {
                commandControlAutoCompleteBox.IsEditable = value;
            }

            get
            {
                return commandControlAutoCompleteBox.IsEditable;
            }
        }

        /// <summary>
        /// 入力テキスト
        /// </summary>
        public String Text
        {
            set
            {
                // Clearing the combo box selection first keeps an older item from staying selected
                // under the new text. The TextChanged handler then runs Refresh, which may select
                // a matching item again.
                comboBoxSelector.SelectedItem = null;

                commandControlAutoCompleteBox.Text = value;
            }
            get
            {

                return commandControlAutoCompleteBox.Text;
            }
        }

        /// <summary>
        /// URLを返す
        /// </summary>
        /// <returns></returns>
        public string GetActualText()
        {
            // Returns the stored value rather than the displayed name. For example, in Board mode
            // with a selected board whose Id is "board:7", the result is "board:7" even though the
            // box shows the board's name. In a resource mode with a blob selected, it is the
            // blob's non-HTTPS URL. With no matching selection, or before a resource list is
            // loaded, the raw text is returned.
            string text = commandControlAutoCompleteBox.Text;
            if (Mode == ResourceType.Board)
            {
                var board = (this.SelectedResource as BoardData);
                if (board != null)
                    return board.Id;
            }
            else
            {
                if (comboBoxSelector.ItemsSource != null)
                {
                    var blob = (this.SelectedResource as BlobDataItem);
                    if (blob != null)
                        return blob.GetNonHttpsUrl();
                }
            }
            return text;
        }

        ResourceType mode;
        /// <summary>
        /// 値を選択する対象
        /// </summary>
        public ResourceType Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public ResourceSelectorControl()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(ResourceSelectorControl_Loaded);

            // コントロールのテキストが変わった場合
            this.commandControlAutoCompleteBox.TextChanged += new RoutedEventHandler(commandControlAutoCompleteBox_TextChanged);
            // Mirrors an item picked from the auto-complete suggestions into the combo box so both
            // show the same selection.
            this.commandControlAutoCompleteBox.SelectionChanged += new SelectionChangedEventHandler(commandControlAutoCompleteBox_SelectionChanged);
            
        }

        void commandControlAutoCompleteBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // 選択された値をコンボボックスに反映
            this.comboBoxSelector.SelectedItem = this.commandControlAutoCompleteBox.SelectedItem;
        }

        void commandControlAutoCompleteBox_TextChanged(object sender, RoutedEventArgs e)
        {
            // テキストからコンボボックスを検索
            this.Refresh();

            // もしそのテキストがURLなら、リンクボタンを変更する
            Uri uri = null;
            // GetActualText is used, so the link follows the resolved URL rather than the display
            // name. When the result is not an absolute URI, the link keeps its previous target.
            if (Uri.TryCreate(this.GetActualText(), UriKind.Absolute, out uri))
            {
                hyperLinkResrouce.NavigateUri = uri;
            }
        }

        /// <summary>
        /// ソースを設定
        /// </summary>
        private void SetSource(IEnumerable items)
        {
            // A null ItemsSource is the control's not-loaded state, and Items can only be cleared
            // while no ItemsSource is set. While the list is not loaded, the placeholder message
            // is kept in Items. Refresh, GetActualText and the drop-down handler all test for this
            // null.
            if (comboBoxSelector.ItemsSource == null)
            {
                comboBoxSelector.Items.Clear();
            }
            if (items != null)
            {
                commandControlAutoCompleteBox.DefaultItemSource = items;
                comboBoxSelector.ItemsSource = items;
            }
            else
            {
                comboBoxSelector.ItemsSource = null;
                // 追加
                comboBoxSelector.Items.Add("リソースデータを読込中です");
            }
        }

        /// <summary>
        /// リソースを再度読み込んで設定します。
        /// </summary>
        private void RefreshSource()
        {
            // When the main view is not yet available nothing is set, leaving ItemsSource null so
            // that opening the drop-down tries again.
            if (MainPage.GetMainViewControl() != null)
            {
                ObservableCollection<BlobDataItem> items = null;
                // Picture and sound modes keep the image, whose click opens a preview, and hide
                // the link. Other mode keeps the link and hides the image, and board mode hides
                // both.
                if (Mode == ResourceType.Picture)
                {
                    items = MainPage.GetMainViewControl().masterMenu.ResourceWindow.resourceControlPicture.Items;
                    SetSource(items);
                    hyperLinkResrouce.Visibility = Visibility.Collapsed;
                }
                else if (Mode == ResourceType.Sound)
                {
                    items = MainPage.GetMainViewControl().masterMenu.ResourceWindow.resourceControlSound.Items;
                    SetSource(items);
                    hyperLinkResrouce.Visibility = Visibility.Collapsed;
                }
                else if (Mode == ResourceType.Other)
                {
                    items = MainPage.GetMainViewControl().masterMenu.ResourceWindow.resourceControlOther.Items;
                    SetSource(items);
                    imageResrouce.Visibility = Visibility.Collapsed;
                }
                else
                {
                    // Boards skip SetSource and its loading placeholder, binding both controls to
                    // the scenario's board list directly.
                    commandControlAutoCompleteBox.DefaultItemSource = UserDataManager.ScenarioData.BoardDataList;

                    hyperLinkResrouce.Visibility = Visibility.Collapsed;
                    this.comboBoxSelector.ItemsSource = UserDataManager.ScenarioData.BoardDataList;
                    imageResrouce.Visibility = Visibility.Collapsed;
                }

                // Runs the match once the list is in place, so text assigned before loading is
                // resolved to an item.
                Refresh();
            }
        }

        void ResourceSelectorControl_Loaded(object sender, RoutedEventArgs e)
        {
            // リソース名を読み込む
            RefreshSource();
        }

        private void Refresh()
        {

            if (Mode == ResourceType.Board)
            {
                // ボードのときはboard：があるかどうかチェック
                if (this.Text.StartsWith("board:"))
                {
                    // The whole text must equal a board Id. For example, text "board:7" selects
                    // the board with that Id and replaces the text with its name. That text change
                    // runs Refresh again, which matches nothing further unless the name also
                    // starts with "board:".
                    BoardData boardData = UserDataManager.ScenarioData.BoardDataList.Where(p => p.Id == this.Text).FirstOrDefault();
                    if (boardData != null)
                    {
                        this.SelectedResource = boardData;
                        this.commandControlAutoCompleteBox.Text = boardData.Name;
                    }
                }
            }
            else
            {
                // リソースがnullでない場合
                if (this.comboBoxSelector.ItemsSource != null)
                {
                    // テキストが空でない場合
                    if (!string.IsNullOrEmpty(this.Text))
                    {
                        // テキストがURLの場合
                        if (this.Text.StartsWith("http"))
                        {
                            // Every item is cast to BlobDataItem, which holds because the
                            // placeholder string is only present while ItemsSource is null. The
                            // check for "http" also admits "https" text, but a match needs the
                            // text to equal GetNonHttpsUrl() exactly.
                            BlobDataItem blobData = this.comboBoxSelector.ItemsSource.Cast<BlobDataItem>()
                                .Where(p => p.GetNonHttpsUrl() == this.Text).FirstOrDefault();
                            if (blobData != null)
                            {
                                this.SelectedResource = blobData;
                                this.commandControlAutoCompleteBox.Text = blobData.Name;
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// リソース画像を見る
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // 画像を表示
            if (Mode == ResourceType.Picture)
            {
                // プレビュー画面を開く
                ResourcePreviewChildWindow window = new ResourcePreviewChildWindow();
                // The preview gets the displayed name and the resolved URL. The picture branch
                // does not set Type, while the sound branch does, and board and other modes open
                // nothing.
                window.ResoruceName = this.Text;
                window.Url = this.GetActualText();
                WindowManager.ShowFloatbleWindow(window, WindowPositionHorizontal.Center, WindowPositionVertical.Center, null);
            }
            // 音楽を再生
            else if (Mode == ResourceType.Sound)
            {
                // プレビュー画面を開く
                ResourcePreviewChildWindow window = new ResourcePreviewChildWindow();
                window.ResoruceName = this.Text;
                window.Type = ResourceType.Sound;
                window.Url = this.GetActualText();
                WindowManager.ShowFloatbleWindow(window, WindowPositionHorizontal.Center, WindowPositionVertical.Center, null);
            }
        }

        private void comboBoxSelector_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // ボードはリストから
            this.SelectedResource = this.comboBoxSelector.SelectedItem;
            if (Mode == ResourceType.Board)
            {
                BoardData boardData = this.SelectedResource as BoardData;
                if (boardData != null)
                {
                    this.commandControlAutoCompleteBox.Text = boardData.Name;
                }
            }
            else
            // リソースは表示上の名前があるのでそれも重ねて保存する
            {
                BlobDataItem blobData = this.SelectedResource as BlobDataItem;
                if (blobData != null)
                {
                    this.commandControlAutoCompleteBox.Text = blobData.Name;
                }
            }
        }

        /// <summary>
        /// リストが開かれるとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxSelector_DropDownOpened(object sender, EventArgs e)
        {
            // リソースデータを更新
            if (comboBoxSelector.ItemsSource == null)
            {
                // Retries loading the list when the earlier load left no ItemsSource set.
                RefreshSource();
            }
        }
    }
}
